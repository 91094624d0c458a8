// Example host: creates the plug-in and calls it through nfsecomum.IPluginSolucao as the integrator does.
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using nfsecomum;
using nfsetipos;

namespace example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // UTF8Encoding(false) writes no byte order mark, so the printed lines start with their
            // own text, and accented characters such as those in the messages come out as UTF-8.
            Console.OutputEncoding = new UTF8Encoding(false);
            // The plug-in is held only as IPluginSolucao, so only the interface members are
            // reachable here, as in the integrator.
            IPluginSolucao plugin = new plugins.plugin_garvinia();
            // C# requires a variable passed by ref to be assigned first, hence the empty strings.
            string versao = "", producao = "", homologacao = "", resposta = "";
            plugin.Versao(ref versao);
            plugin.RetornaURLs(ref producao, ref homologacao);
            Console.WriteLine("Versao: " + versao + "\nProducao: " + producao + "\nHomologacao: " + homologacao);

            // Expects three arguments: the operation name, the path of the request XML file and
            // the service URL. The first one also decides which request type Le must read.
            switch (args[0])
            {
                case "EnviarLoteRps":
                    plugin.BeltaroEnviarLoteRps(Le<BeltaroEnviarLoteRpsEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "EnviarLoteRpsSincrono":
                    // 3 and 5 go to the interface's tentativas and intervalo parameters.
                    plugin.BeltaroEnviarLoteRpsSincrono(Le<BeltaroEnviarLoteRpsEnvio>(args[1]), args[2], null, 3, 5, ref resposta);
                    break;
                case "ConsultarLoteRps":
                    plugin.BeltaroConsultarLoteRps(Le<BeltaroConsultarLoteRpsEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "ConsultarNfseRps":
                    plugin.BeltaroConsultarNfseRps(Le<BeltaroConsultarNfseRpsEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "ConsultarNfse":
                    plugin.BeltaroConsultarNfse(Le<BeltaroConsultarNfseEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "CancelarNfse":
                    plugin.BeltaroCancelarNfse(Le<BeltaroCancelarNfseEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                // An unknown name makes no plug-in call and prints a plain text line instead of an
                // XML answer.
                default:
                    resposta = "Operação desconhecida: " + args[0];
                    break;
            }
            Console.WriteLine(resposta);
        }

        /// <summary>
        /// Reads a request with XmlSerializer using the ABRASF default namespace. With no root
        /// override, the file's root element must be named like T, such as
        /// BeltaroEnviarLoteRpsEnvio, and must sit in that namespace. The reader is closed when the
        /// using block ends.
        /// </summary>
        private static T Le<T>(string arquivo)
        {
            using (StreamReader r = new StreamReader(arquivo))
                return (T)new XmlSerializer(typeof(T), "http://www.abrasf.org.br/nfse.xsd").Deserialize(r);
        }
    }
}
