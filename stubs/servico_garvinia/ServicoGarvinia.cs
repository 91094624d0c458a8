// Replaces the Garvinia municipality's NFS-e web service (SOAP 1.1 on http://127.0.0.1:<port>/, no authentication) so that the plug-in runs and is tested here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using proxy_garvinia;

namespace servico_garvinia
{
    public class ServicoGarvinia
    {
        private const string NS = "http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0";
        private const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";

        private HttpListener listener = new HttpListener();
        private List<tcEspelhoNFSe> notas = new List<tcEspelhoNFSe>();

        public static void Main(string[] args)
        {
            new ServicoGarvinia().Inicia(int.Parse(args[0]));
            Console.WriteLine("Servico Garvinia em http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Inicia(int porta)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        public void Para()
        {
            listener.Close();
        }

        private void Atende()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                HttpListenerResponse resposta = contexto.Response;
                resposta.ContentType = "text/xml; charset=utf-8";
                using (XmlWriter w = XmlWriter.Create(resposta.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    w.WriteStartElement("SOAP-ENV", "Envelope", SOAP);
                    w.WriteStartElement("SOAP-ENV", "Body", SOAP);
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(contexto.Request.InputStream);
                        XmlElement pedido = doc.GetElementsByTagName("Body", SOAP)[0].ChildNodes.OfType<XmlElement>().First();
                        object retorno;
                        if (pedido.LocalName == "GeracaoNFSeRequest")
                            retorno = Gera(Converte<GeracaoNFSeRequest>(pedido, pedido.LocalName));
                        else
                            retorno = Consulta(Converte<ConsultarNFSeRequest>(pedido, pedido.LocalName), pedido["faixaNumero", NS]);
                        XmlSerializerNamespaces prefixos = new XmlSerializerNamespaces();
                        prefixos.Add("ns2", NS);
                        string nome = retorno.GetType().Name;
                        new XmlSerializer(retorno.GetType(), new XmlRootAttribute(nome) { Namespace = NS }).Serialize(w, retorno, prefixos);
                    }
                    catch (Exception ex)
                    {
                        resposta.StatusCode = 500;
                        w.WriteStartElement("SOAP-ENV", "Fault", SOAP);
                        w.WriteElementString("faultcode", "SOAP-ENV:Client");
                        w.WriteElementString("faultstring", ex.Message);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                resposta.Close();
            }
        }

        private static T Converte<T>(object origem, string nome)
        {
            XmlRootAttribute raiz = new XmlRootAttribute(nome) { Namespace = NS };
            XmlDocument doc = new XmlDocument();
            if (origem is XmlElement)
                doc.AppendChild(doc.ImportNode((XmlElement)origem, true));
            else
                using (XmlWriter w = doc.CreateNavigator().AppendChild())
                    new XmlSerializer(origem.GetType(), raiz).Serialize(w, origem);
            return (T)new XmlSerializer(typeof(T), raiz).Deserialize(new XmlNodeReader(doc.DocumentElement));
        }

        private GeracaoNFSeResponse Gera(GeracaoNFSeRequest pedido)
        {
            DeclaracaoPrestacaoServicoInfo declaracao = pedido.declaracaoPrestacaoServico;
            List<MensagemRetorno> erros = new List<MensagemRetorno>();
            string cmc = declaracao.dadosPrestador == null ? null : declaracao.dadosPrestador.prestadorCMC;
            if (string.IsNullOrEmpty(cmc) || !cmc.All(c => c >= '0' && c <= '9'))
                erros.Add(new MensagemRetorno { Codigo = "E01", Mensagem = "CMC do prestador ausente ou inválido.", Correcao = "Informe o CMC do prestador, somente com dígitos." });
            if (declaracao.demaisDados.servicoValor <= 0)
                erros.Add(new MensagemRetorno { Codigo = "E02", Mensagem = "Valor do serviço deve ser maior que zero.", Correcao = "Informe o valor do serviço." });
            if (string.IsNullOrWhiteSpace(declaracao.demaisDados.servicoDiscriminacao))
                erros.Add(new MensagemRetorno { Codigo = "E03", Mensagem = "Discriminação do serviço não informada.", Correcao = "Informe a discriminação do serviço." });
            if (erros.Count > 0)
                return new GeracaoNFSeResponse { ListaMensagemRetorno = erros.ToArray() };

            tcEspelhoNFSe espelho = new tcEspelhoNFSe { dataHoraConsulta = DateTime.Now, NFSe = new tcNFSe() };
            espelho.NFSe.identificacaoNFSe = new tcIdentificacaoNFSe
            {
                numero = notas.Count + 1,
                codigoVerificacao = Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper(),
                dataEmissao = DateTime.Today,
                mesCompetencia = declaracao.RPS.RPSDataEmissao.Month.ToString(),
                anoCompetencia = declaracao.RPS.RPSDataEmissao.Year.ToString(),
                statusNFSe = "1"
            };
            espelho.NFSe.dadosNFSe = new tcDadosNFSe
            {
                dadosPrestador = Converte<tcDadosPrestador>(declaracao.dadosPrestador, "dadosPrestador"),
                dadosTomador = Converte<tcDadosTomador>(declaracao.dadosTomador, "dadosTomador"),
                RPS = new tcRPS { RPSnumero = declaracao.RPS.RPSNumero, RPSnumeroSpecified = true, RPSDataEmissao = declaracao.RPS.RPSDataEmissao, RPSDataEmissaoSpecified = true }
            };
            espelho.NFSe.demaisDados = Converte<tcDemaisDados>(declaracao.demaisDados, "demaisDados");
            notas.Add(espelho);
            return new GeracaoNFSeResponse { ListaDadosNFSeInfo = new DadosNFSeInfo[] { new DadosNFSeInfo { EspelhoXML = espelho } } };
        }

        private ConsultarNFSeResponse Consulta(ConsultarNFSeRequest pedido, XmlElement faixaNumero)
        {
            FaixaNumero faixa = faixaNumero == null ? null : Converte<FaixaNumero>(faixaNumero, "faixaNumero");
            DadosNFSeInfo[] achadas = notas.Where(n => faixa != null && pedido.dadosPrestador != null
                                                     && n.NFSe.dadosNFSe.dadosPrestador.prestadorCMC == pedido.dadosPrestador.prestadorCMC
                                                     && n.NFSe.identificacaoNFSe.numero >= faixa.numeroInicial
                                                     && n.NFSe.identificacaoNFSe.numero <= faixa.numeroFinal)
                                           .Select(n => new DadosNFSeInfo { EspelhoXML = n }).ToArray();
            if (achadas.Length > 0)
                return new ConsultarNFSeResponse { Item = new ListaDadosNFSeInfo { DadosNFSe = achadas } };
            MensagemRetorno mensagem = new MensagemRetorno { Codigo = "E04", Mensagem = "Nenhuma NFS-e encontrada para o prestador na faixa informada.", Correcao = "Verifique o CMC do prestador e a faixa de números." };
            return new ConsultarNFSeResponse { Item = new ListaMensagemRetorno { MensagemRetorno = new MensagemRetorno[] { mensagem } } };
        }
    }
}
