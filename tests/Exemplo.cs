/*
 * Le reads the sample request for an operation from a file named after it, beside the test
 * assembly. Valor gives the text of the first element with a given local name, in any namespace,
 * or null if there is none.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace tests
{
    public static class Exemplo
    {
        public static T Le<T>(string operacao)
        {
            using (StreamReader r = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, operacao + ".xml")))
                return (T)new XmlSerializer(typeof(T), "http://www.abrasf.org.br/nfse.xsd").Deserialize(r);
        }

        public static string Valor(string resposta, string tag)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(resposta);
            XmlNodeList lista = doc.GetElementsByTagName(tag, "*");
            return lista.Count == 0 ? null : lista[0].InnerText;
        }
    }
}
