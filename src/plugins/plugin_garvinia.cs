/*
 * Implements IPluginSolucao for one municipal NFS-e web service. Each operation turns the generic
 * request object into a hand-built SOAP envelope whose header carries username, password and CNPJ,
 * posts it through Transmite with the client certificate, and rewrites the reply into an XML
 * string in the nfse.xsd response shape. A successful send writes the returned note number to a
 * file under "lotes" named CNPJ.RPSnumber.serie. The consult-by-lote and consult-by-RPS operations
 * read that file back to find the number to query, so they only work after a successful send on
 * the same working directory. Synchronous send and cancel answer with a not-implemented reply.
 */
using nfsecomum;
using nfsetipos;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using proxy_garvinia;

using Funcoes;

namespace plugins
{
    /// <summary>
    /// Plugin class. It holds no per-call state; every operation gets its inputs through its
    /// arguments and gives its result back through the ref resposta string.
    /// </summary>
    public class plugin_garvinia : IPluginSolucao
    {
        /// <summary>
        /// VERSAONOVA is the bare version that Versao reports. VERSAO is the longer label written
        /// at the start of each operation's log output.
        /// </summary>
        private const string VERSAONOVA = "7";
        // v7 14/10/2021
        private const string VERSAO = "v" + VERSAONOVA + " " + "14/10/2021";

        string protocolo;

        #region IPluginSolucao Members

        /// <summary>
        /// Reports the plugin version to the host by overwriting the ref argument with VERSAONOVA.
        /// </summary>
        public void Versao(ref string versao)
        {
           versao = VERSAONOVA;
        }

        /// <summary>
        /// Supplies the endpoint for each environment through the two ref arguments.
        /// </summary>
        public void RetornaURLs(ref string producao, ref string homologacao)
        {
            // Production and homologation get the same address, so the host's environment choice
            // does not change where requests go.
            producao = "https://nfse.garvinia.pr.gov.br:8443/enfe-ws/schemas/schema-ws-service";
            homologacao = "https://nfse.garvinia.pr.gov.br:8443/enfe-ws/schemas/schema-ws-service";
                  
        }

        /// <summary>
        /// TLS server-certificate callback that Transmite attaches to https requests. It logs the
        /// certificate name and accepts the server only when the platform reported no SSL policy
        /// errors. Any chain, name or availability problem rejects the connection, and the request
        /// then throws.
        /// </summary>
        private static bool ValidaCertificado(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            Log.WriteLine("Validando certificado: " + certificate.GetName());
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Sends only the first RPS of the lote. It serializes the converted request, prefixes
        /// every tag with v1:, wraps it in the authenticated envelope and transmits it. It then
        /// maps the reply: any "numero" element means success, and otherwise the reply's
        /// Codigo/Mensagem/Correcao entries are collected. On success the note number is saved to
        /// disk for the later consult calls.
        /// </summary>
        public void BeltaroEnviarLoteRps(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_garvinia BeltaroEnviarLoteRps " + VERSAO);
            // Conversion happens before any network work, so bad input (for example a non-numeric
            // RPS number) throws out of this method with no response built.
            proxy_garvinia.GeracaoNFSeRequest rpsOrig = ConverteEnviarLoteRpsEnvio(envio);

            // The MemoryStream starts at 512000 bytes of capacity and grows if the serialized
            // request is larger. The whole stream is then read back into a byte array and decoded
            // as UTF-8.
            Stream stream = new MemoryStream(512000);

            XmlSerializer ser = new XmlSerializer(typeof(proxy_garvinia.GeracaoNFSeRequest));
            ser.Serialize(stream, rpsOrig);
            // Rewind after Serialize. Otherwise Read would start at the end of the stream and
            // return nothing.
            stream.Seek(0, SeekOrigin.Begin);
            var bytes = new Byte[stream.Length];
            stream.Read(bytes, 0, (int)stream.Length);
            string msgEnvio = Encoding.UTF8.GetString(bytes);
                 
            Log.WriteLine("ENVIO convertido\r\n" + msgEnvio);
            // The XML declaration has to go before the prefixing below. If it stayed, it would
            // turn into "<v1:?xml ...".
            msgEnvio = msgEnvio.Replace("<?xml version=\"1.0\"?>", "");

            // http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0

            msgEnvio = msgEnvio.Replace("<", "<v1:");
            // The blanket replace above also hits closing tags: "</RPS>" becomes "<v1:/RPS>". This
            // line repairs them, so "<RPS>...</RPS>" ends up as "<v1:RPS>...</v1:RPS>", which
            // matches the v1 namespace declared on the envelope.
            msgEnvio = msgEnvio.Replace("<v1:/", "</v1:");

             // ServicePointManager settings are process-wide, so they also apply to any other HTTP
             // traffic in the host. Expect100Continue false sends the body at once, without
             // waiting for a 100-Continue reply.
             ServicePointManager.Expect100Continue = false;
            // Enables every listed protocol version so the handshake can agree on whichever one
            // the server supports. Every operation in this class repeats this setup before
            // transmitting.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3
                                         | SecurityProtocolType.Tls
                                         | SecurityProtocolType.Tls11
                                         | SecurityProtocolType.Tls12;

            // Credentials come from the request wrapper and go straight into the SOAP
            // authentication header. The CNPJ in that header is the lote's CpfCnpj value.
            string user = envio.Credenciais.Usuario;
            string password = envio.Credenciais.Senha;

            string cnpj = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item;

           

            // The envelope declares the v1 prefix used by the rewritten body. The authentication
            // block lives in its own namespace inside the SOAP header.
            string soap = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:v1=\"http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0\">" +
            "<soapenv:Header>" +
             "<auth:authentication xmlns:auth=\"http://www.garvinia.pr.gov.br.com/nfse-ws/security\">" +
                    "<auth:username>" + user + "</auth:username>" +
                    "<auth:password>" + password + "</auth:password>" +
                    "<auth:CNPJ>" + cnpj + "</auth:CNPJ>" +
                "</auth:authentication>" +
            "</soapenv:Header><soapenv:Body>" +
                 " " + msgEnvio +
            " </soapenv:Body></soapenv:Envelope>";

                     
            

            // The password is masked only in the logged copy, by replacing the exact password
            // element text. The envelope that is sent still carries the real value.
            Log.WriteLine("ENVELOPE SOAP\r\n" + soap.Replace("<auth:password>" + password + "</auth:password>", "<auth:password>***</auth:password>"));


            // Transmite sits outside the try below, so network failures and non-success HTTP
            // statuses (which make GetResponse throw) leave this method as exceptions instead of
            // becoming an E99 response.
            string retornoPref = Transmite(url, certificado, "RecepcionarLoteRps", soap);
            Log.WriteLine("RESPOSTA\r\n" + retornoPref);

            XmlDocument doc = new System.Xml.XmlDocument();
            // Setting XmlResolver to null stops LoadXml from fetching any external DTD or entity
            // that the reply references.
            doc.XmlResolver = null;

            // LoadXml and the Body lookup also run before the try. A reply that isn't XML, or that
            // has no Body element, throws out of the method.
            doc.LoadXml(retornoPref);
            Log.WriteLine(retornoPref);
            // The "*" namespace argument matches the local name in any namespace, so the reply's
            // prefix does not matter. The presence of at least one "numero" element is the only
            // test for success.
            XmlNodeList listNfse = doc.GetElementsByTagName("numero", "*");
            XmlNodeList listFilhos = doc.GetElementsByTagName("Body", "*");
            retornoPref = listFilhos[0].InnerXml;

            try
            {


                // Success path. The first "numero" value is taken as the issued note number; any
                // further matches are ignored.
                if (listNfse != null && listNfse.Count > 0)
                {
                    
                    Log.WriteLine("Nota efetivada");
                    Log.WriteLine("Número Nota " +listNfse[0].InnerText);
                    
                    // "lotes" is relative to the process's current directory. The consult methods
                    // build the same relative path, so all of them must run with the same working
                    // directory.
                    if ((!System.IO.Directory.Exists("lotes")))
                        System.IO.Directory.CreateDirectory("lotes");

                    
                    // long.Parse normalizes the RPS number for the file name, and throws on
                    // non-numeric text, which the catch turns into E99. Example: CNPJ
                    // 12345678000199, RPS 42, série A gives the file lotes\12345678000199.42.A.
                    long protocoloRPS = long.Parse(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero);
                    string nomeArq = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item + "." + protocoloRPS.ToString() + "." + envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Serie;
                    // Creating the StreamWriter overwrites any earlier file for the same CNPJ, RPS
                    // number and série, so re-sending keeps only the latest note number.
                    StreamWriter wLote = new StreamWriter("lotes\\" + nomeArq);
                    wLote.WriteLine(listNfse[0].InnerText);
                    wLote.Close();


                    // The success response reuses fields. NumeroLote carries the issued note
                    // number, and DataRecebimento is the RPS emission date formatted
                    // yyyy-MM-ddTHH:mm:ss. Protocolo is "Numero.Serie" (for example "42.A"), which
                    // the lote consult later appends to the CNPJ to find the saved file.
                    resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                    "<NumeroLote>" + listNfse[0].InnerText + "</NumeroLote>" +

                    "<DataRecebimento>" + envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.DataEmissao.ToString("yyyy-MM-ddTHH:mm:ss") + "</DataRecebimento>" +
                    "<Protocolo>" + envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero + "."
                                                  + envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Serie +
                     "</Protocolo></EnviarLoteRpsResposta>";

                 
                }
                else
                {
                    // Failure path. It rebuilds the error list from the reply's Codigo, Mensagem
                    // and Correcao elements.
                    Log.WriteLine("Nota com erro");
                    XmlNodeList retorno = doc.GetElementsByTagName("Codigo", "*");
                    XmlNodeList mensagem = doc.GetElementsByTagName("Mensagem", "*");
                    XmlNodeList correcao = doc.GetElementsByTagName("Correcao", "*");
                    Log.WriteLine("Count " + retorno.Count);
                    // The Body XML held here is thrown away and the variable is reused as the
                    // accumulator for the MensagemRetorno entries.
                    retornoPref = "";
                    // The three lists are paired by index. A missing Correcao at index i gives
                    // null and an empty Correcao. A missing Mensagem makes InnerText throw a
                    // NullReferenceException, which the catch turns into E99. With zero Codigo
                    // elements the response has an empty ListaMensagemRetorno.
                    for (int i = 0; i < retorno.Count; i++)
                    {

                        retornoPref = retornoPref + "<MensagemRetorno><Codigo>" + retorno[i].InnerText + "</Codigo><Mensagem>" +
                                               mensagem[i].InnerText + "</Mensagem><Correcao>" + (correcao[i] == null ? "" : correcao[i].InnerText) + "</Correcao></MensagemRetorno>";
                        Log.WriteLine("RESP " + retornoPref);
                    }
                    resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" + retornoPref +
                        "</ListaMensagemRetorno></EnviarLoteRpsResposta>";
                }



            }
            catch (Exception ex)
            {
                // Catches failures inside the try, such as file I/O, parsing the RPS number or
                // unpaired error lists. It reports them as code E99 with the exception message in
                // Correcao, and the caller still gets a well-formed response.
                Log.WriteLine("Nota com erro 2: catch: "+ex.Message);
                resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                     "<ListaMensagemRetorno>" +
                     "<MensagemRetorno>" +
                     "<Codigo>E99</Codigo>" +
                     "<Mensagem>Verficiar Log do integrador para identificar erro</Mensagem>" +
                     "<Correcao>" + ex.Message + "</Correcao>" +
                     "</MensagemRetorno>" +
                     "</ListaMensagemRetorno>" +
                     "</EnviarLoteRpsResposta>";
            }
         

        }

        /// <summary>
        /// Synchronous send is not offered by this plugin. The host gets the standard
        /// not-implemented reply from Rotinas.OperacaoNaoImplementada, and tentativas and intervalo
        /// are not read.
        /// </summary>
        public void BeltaroEnviarLoteRpsSincrono(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
        {
            Log.WriteLine("plugin_vinhedo BeltaroCancelarNfse " + VERSAO);
            resposta = Rotinas.OperacaoNaoImplementada("EnviarLoteRpsSincrono");
          

        }

        /// <summary>
        /// Looks up a lote by the protocol returned from the send. It rebuilds the file name from
        /// the CNPJ and protocol, reads the saved note number, and queries the service for that
        /// single number. The reply is mapped by converteConsultarLoteRpsRespostaOrig.
        /// </summary>
        public void BeltaroConsultarLoteRps(BeltaroConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_garvinia BeltaroConsultarLoteRps " + VERSAO);
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3
                                         | SecurityProtocolType.Tls
                                         | SecurityProtocolType.Tls11
                                         | SecurityProtocolType.Tls12;
            string user = envio.Credenciais.Usuario;
            string password = envio.Credenciais.Senha;

            // The CNPJ comes from the prestador in the consult request. It must match the CNPJ
            // used on the send, or the file name won't match.
            string cnpj = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item;
             //Leitura do protocolo

            string protocolo1 = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item + "." +
                                envio.ConsultarLoteRpsEnvio.Protocolo;
             
            // With protocol "42.A" and CNPJ 12345678000199 this gives lotes\12345678000199.42.A,
            // the same file the send wrote.
            string nomeArq = "lotes\\" +  protocolo1;

            // There is no try around the file read. If the file is missing (no successful send, or
            // a different working directory), StreamReader throws FileNotFoundException out of the
            // method.
            StreamReader r = new StreamReader(nomeArq);
            // Only the first line is read. The send wrote exactly one line with WriteLine, and
            // ReadLine drops its line ending.
            string nomeProtocolo = r.ReadLine();

            r.Close();

            // The inscrição municipal is sent as prestadorCMC to identify the provider in the
            // query.
            string insc = envio.ConsultarLoteRpsEnvio.Prestador.InscricaoMunicipal;

            // The query asks for a number range whose start and end are both the saved note
            // number, so it targets a single note. servicosTomados and tipoFaixa are fixed values,
            // identical across all three consult methods.
            string soap = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:v1=\"http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0\">" +
            "<soapenv:Header>" +
             "<auth:authentication xmlns:auth=\"http://www.garvinia.pr.gov.br.com/nfse-ws/security\">" +
                    "<auth:username>" + user + "</auth:username>" +
                    "<auth:password>" + password + "</auth:password>" +
                    "<auth:CNPJ>" + cnpj + "</auth:CNPJ>" +
                "</auth:authentication>" +
            "</soapenv:Header>" +
             "<soapenv:Body>" +
             " <v1:ConsultarNFSeRequest>" +
                  "<v1:servicosTomados>2</v1:servicosTomados>" +
                  "<v1:faixaNumero>" +
                     "<v1:numeroInicial>" + nomeProtocolo + "</v1:numeroInicial>" +
                     "<v1:numeroFinal>" + nomeProtocolo + "</v1:numeroFinal>" +
                     "<v1:tipoFaixa>1</v1:tipoFaixa>" +
                  "</v1:faixaNumero>" +
                 "<v1:dadosPrestador>" +
                    "<v1:prestadorCMC>" + insc + "</v1:prestadorCMC>" +
                  "</v1:dadosPrestador>" +
                 "</v1:ConsultarNFSeRequest>" +
            "</soapenv:Body></soapenv:Envelope>";

            Log.WriteLine("ENVELOPE SOAP\r\n" + soap.Replace("<auth:password>" + password + "</auth:password>", "<auth:password>***</auth:password>"));
            // All three consult methods send the SOAPAction for ConsultarLoteRps, whatever the
            // generic operation is. Transmite errors propagate, as in the send.
            string retornoPref = Transmite(url, certificado, "ConsultarLoteRps", soap);
            Log.WriteLine("RESPOSTA\r\n" + retornoPref);
            resposta = converteConsultarLoteRpsRespostaOrig(retornoPref, envio);

        }

        /// <summary>
        /// Consult by RPS identity. It reads the saved note number from the file keyed by CNPJ, RPS
        /// number and série, then sends the same single-number range query as the lote consult. The
        /// reply is mapped by converteConsultarRpsRespostaOrig, which echoes the requested RPS
        /// identity.
        /// </summary>
        public void BeltaroConsultarNfseRps(BeltaroConsultarNfseRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_garvinia BeltaroConsultarNfseRps " + VERSAO);

            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3
                                         | SecurityProtocolType.Tls
                                         | SecurityProtocolType.Tls11
                                         | SecurityProtocolType.Tls12;
            string user = envio.Credenciais.Usuario;
            string password = envio.Credenciais.Senha;

            string cnpj = envio.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item;
            //Leitura do protocolo


            string insc = envio.ConsultarNfseRpsEnvio.Prestador.InscricaoMunicipal;

            // The RPS number is used here exactly as given, with no long.Parse. The file name
            // matches the one written on send only when the number arrives in the same normalized
            // form.
            string protocolo1 = envio.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item + "." +
                                 envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero + "." +
                                 envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Serie;

            string nomeArq = "lotes\\" + protocolo1;

            // Missing file behaves as in the lote consult: FileNotFoundException propagates to the
            // caller.
            StreamReader r = new StreamReader(nomeArq);
            string nomeProtocolo = r.ReadLine();

            r.Close();


            string soap = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:v1=\"http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0\">" +
            "<soapenv:Header>" +
             "<auth:authentication xmlns:auth=\"http://www.garvinia.pr.gov.br.com/nfse-ws/security\">" +
                    "<auth:username>" + user + "</auth:username>" +
                    "<auth:password>" + password + "</auth:password>" +
                    "<auth:CNPJ>" + cnpj + "</auth:CNPJ>" +
                "</auth:authentication>" +
            "</soapenv:Header>" +
             "<soapenv:Body>" +
             " <v1:ConsultarNFSeRequest>" +
                  "<v1:servicosTomados>2</v1:servicosTomados>" +
                  "<v1:faixaNumero>" +
                     "<v1:numeroInicial>" + nomeProtocolo + "</v1:numeroInicial>" +
                     "<v1:numeroFinal>" + nomeProtocolo + "</v1:numeroFinal>" +
                     "<v1:tipoFaixa>1</v1:tipoFaixa>" +
                  "</v1:faixaNumero>" +
                 "<v1:dadosPrestador>" +
                    "<v1:prestadorCMC>" + insc + "</v1:prestadorCMC>" +
                  "</v1:dadosPrestador>" +
                 "</v1:ConsultarNFSeRequest>" +
            "</soapenv:Body></soapenv:Envelope>";

            Log.WriteLine("ENVELOPE SOAP\r\n" + soap.Replace("<auth:password>" + password + "</auth:password>", "<auth:password>***</auth:password>"));
            string retornoPref = Transmite(url, certificado, "ConsultarLoteRps", soap);
            Log.WriteLine("RESPOSTA\r\n" + retornoPref);
            resposta = converteConsultarRpsRespostaOrig(retornoPref, envio);
        }

        /// <summary>
        /// Consult by NFS-e number. No file is involved: the number from the request's range start
        /// is queried directly as a single-number range, and NumeroNfseFinal is not read. The reply
        /// is mapped by converteConsultarNfseRespostaOrig.
        /// </summary>
        public void BeltaroConsultarNfse(BeltaroConsultarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_garvinia BeltaroConsultarNfse " + VERSAO);
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3
                                         | SecurityProtocolType.Tls
                                         | SecurityProtocolType.Tls11
                                         | SecurityProtocolType.Tls12;
            string user = envio.Credenciais.Usuario;
            string password = envio.Credenciais.Senha;

            string cnpj = envio.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item;
            string nfse = envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial;

            // Numbers longer than 11 characters after trimming have their first 4 characters
            // dropped and are re-parsed as long, which also removes leading zeros. Example:
            // "9999000000001234" becomes "000000001234", which becomes "1234". Non-numeric text
            // here throws out of the method.
            if (nfse.Trim().Length > 11) //Caso comece importaçãop do legado que são de 16 digitos
                nfse = long.Parse(nfse.Substring(4)).ToString();

            string insc = envio.ConsultarNfseFaixaEnvio.Prestador.InscricaoMunicipal;

            string soap = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:v1=\"http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0\">" +
            "<soapenv:Header>" +
             "<auth:authentication xmlns:auth=\"http://www.garvinia.pr.gov.br.com/nfse-ws/security\">" +
                    "<auth:username>" + user + "</auth:username>" +
                    "<auth:password>" + password + "</auth:password>" +
                    "<auth:CNPJ>" + cnpj + "</auth:CNPJ>" +
                "</auth:authentication>" +
            "</soapenv:Header>" +
             "<soapenv:Body>" +
             " <v1:ConsultarNFSeRequest>" +
                  "<v1:servicosTomados>2</v1:servicosTomados>" +
                  "<v1:faixaNumero>" +
                     "<v1:numeroInicial>" + nfse + "</v1:numeroInicial>" +
                     "<v1:numeroFinal>" + nfse + "</v1:numeroFinal>" +
                     "<v1:tipoFaixa>1</v1:tipoFaixa>" +
                  "</v1:faixaNumero>" +
                 "<v1:dadosPrestador>" +
                    "<v1:prestadorCMC>" + insc + "</v1:prestadorCMC>" +
                  "</v1:dadosPrestador>" +
                 "</v1:ConsultarNFSeRequest>" +
            "</soapenv:Body></soapenv:Envelope>";

            Log.WriteLine("ENVELOPE SOAP\r\n" + soap.Replace("<auth:password>" + password + "</auth:password>", "<auth:password>***</auth:password>"));
            string retornoPref = Transmite(url, certificado, "ConsultarLoteRps", soap);
            Log.WriteLine("RESPOSTA\r\n" + retornoPref);
            resposta = converteConsultarNfseRespostaOrig(retornoPref, envio);
        }

        /// <summary>
        /// Cancellation is not offered by this plugin. The host gets the standard not-implemented
        /// reply.
        /// </summary>
        public void BeltaroCancelarNfse(BeltaroCancelarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("plugin_vinhedo BeltaroCancelarNfse " + VERSAO);
            resposta = Rotinas.OperacaoNaoImplementada("CancelarNfse");
        }

        private void ConsultarSituacaoLoteRps(BeltaroConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado)
        {
        }

        #endregion

        /// <summary>
        /// Maps the first RPS of the generic lote onto the service's request type, and does not
        /// touch the network. Tomador type and ISSDevido are derived from municipality codes and
        /// RPS complement fields. Prestador data is optional and taken from ComplementoLote when
        /// present.
        /// </summary>
        public proxy_garvinia.GeracaoNFSeRequest ConverteEnviarLoteRpsEnvio(nfsetipos.BeltaroEnviarLoteRpsEnvio orig)
        {
            proxy_garvinia.GeracaoNFSeRequest dest = new proxy_garvinia.GeracaoNFSeRequest();
            // Only ListaRps[0] is converted. Any other RPS in the lote is not sent.
            nfsetipos.tcInfDeclaracaoPrestacaoServico rps = orig.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico;

            nfsetipos.tcInfRps infRps = rps.Rps;
            nfsetipos.tcDadosServico iss = rps.Servico;
            nfsetipos.tcDadosTomador tom = rps.Tomador;
            nfsetipos.tcDadosPrestador prest = orig.ComplementoLote == null ? null : orig.ComplementoLote.DadosPrestador;

            dest.declaracaoPrestacaoServico = new proxy_garvinia.DeclaracaoPrestacaoServicoInfo();
            dest.declaracaoPrestacaoServico.RPS = new proxy_garvinia.RPSInfo();
            // long.Parse throws on a non-numeric RPS number. Leading zeros are dropped in the sent
            // value.
            dest.declaracaoPrestacaoServico.RPS.RPSNumero = long.Parse(infRps.IdentificacaoRps.Numero);
            dest.declaracaoPrestacaoServico.RPS.RPSDataEmissao = infRps.DataEmissao;

            dest.declaracaoPrestacaoServico.dadosPrestador = new proxy_garvinia.DadosPrestadorInfo();
            // prestadorCMC is only filled when ComplementoLote is present. Otherwise the prestador
            // element is sent empty.
            if (prest != null)
                dest.declaracaoPrestacaoServico.dadosPrestador.prestadorCMC = prest.IdentificacaoPrestador.InscricaoMunicipal;
            
            dest.declaracaoPrestacaoServico.dadosTomador = new proxy_garvinia.DadosTomadorInfo();
            // cidadePrest stays 0 without ComplementoLote. The tomador and ISS municipality
            // comparisons below then never match a real municipality code.
            int cidadePrest = 0;
            if (orig.ComplementoLote != null)
            {
                cidadePrest = orig.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio;
            }

            if (tom != null)
            {
                // Tomador type rules: a CNPJ tomador in the prestador's municipality gets Item1,
                // and a CNPJ tomador elsewhere gets Item2. Any other document type gets Item5 when
                // the UF is "EX" and Item3 otherwise. No tomador at all gets Item4.
                if (tom.IdentificacaoTomador.CpfCnpj.ItemElementName == ItemChoiceType.Cnpj)
                {
                    if (cidadePrest == tom.Endereco.CodigoMunicipio)
                    {
                        dest.declaracaoPrestacaoServico.dadosTomador.tipoTomador = proxy_garvinia.DadosTomadorInfoTipoTomador.Item1;
                    }else{
                        dest.declaracaoPrestacaoServico.dadosTomador.tipoTomador = proxy_garvinia.DadosTomadorInfoTipoTomador.Item2;
                    }

                   
                    // The state registration is only sent for CNPJ tomadores, taken from the first
                    // RPS complement. It is skipped when null or when it equals "ISENTO" in any
                    // letter case, because ToUpper is applied before the comparison.
                    if (orig.ComplementoRps != null && orig.ComplementoRps.Length > 0 &&
                        orig.ComplementoRps[0].InscricaoEstadualTomador != null &&
                        !orig.ComplementoRps[0].InscricaoEstadualTomador.ToUpper().Equals("ISENTO"))
                    {

                        dest.declaracaoPrestacaoServico.dadosTomador.tomadorInscricaoEstadual = orig.ComplementoRps[0].InscricaoEstadualTomador;
                    }
                }
                else
                {
                    if (tom.Endereco.Uf == "EX")
                    {
                        dest.declaracaoPrestacaoServico.dadosTomador.tipoTomador = proxy_garvinia.DadosTomadorInfoTipoTomador.Item5;
                    }
                    else
                    {
                        dest.declaracaoPrestacaoServico.dadosTomador.tipoTomador = proxy_garvinia.DadosTomadorInfoTipoTomador.Item3;
                    }
                }

                dest.declaracaoPrestacaoServico.dadosTomador.tomadorCPFCNPJ = tom.IdentificacaoTomador.CpfCnpj.Item;
                dest.declaracaoPrestacaoServico.dadosTomador.tomadorCMC = tom.IdentificacaoTomador.InscricaoMunicipal;
                dest.declaracaoPrestacaoServico.dadosTomador.tomadorRazaoSocial = tom.RazaoSocial;

                dest.declaracaoPrestacaoServico.dadosTomador.tomadorLogradouro = tom.Endereco.Endereco;
                dest.declaracaoPrestacaoServico.dadosTomador.tomadorNumero = tom.Endereco.Numero;
                dest.declaracaoPrestacaoServico.dadosTomador.tomadorComplemento = tom.Endereco.Complemento;
                dest.declaracaoPrestacaoServico.dadosTomador.tomadorBairro = tom.Endereco.Bairro;
                dest.declaracaoPrestacaoServico.dadosTomador.tomadorCEP = tom.Endereco.Cep;
                dest.declaracaoPrestacaoServico.dadosTomador.tomadorUF = tom.Endereco.Uf;
                // The tomador municipality is sent as the decimal text of the numeric IBGE-style
                // code held in the address.
                dest.declaracaoPrestacaoServico.dadosTomador.tomadorMunicipio = tom.Endereco.CodigoMunicipio.ToString();
                dest.declaracaoPrestacaoServico.dadosTomador.tomadorEmail = tom.Contato == null ? null : tom.Contato.Email;

                string pais = "";

                // The country name comes from the RPS complement matched by number, série and
                // type. It is only sent when it is non-empty and not exactly "BRASIL"; a
                // lower-case "brasil" would still be sent.
                pais = Funcoes.FunGenericas.BuscaCampoComplementoRps(orig, "NomePais", infRps.IdentificacaoRps.Numero, infRps.IdentificacaoRps.Serie, infRps.IdentificacaoRps.Tipo);
                if(pais != "" && !pais.Equals("BRASIL"))
                    dest.declaracaoPrestacaoServico.dadosTomador.tomadorPais = pais;
            }

            if(tom == null)
                dest.declaracaoPrestacaoServico.dadosTomador.tipoTomador = proxy_garvinia.DadosTomadorInfoTipoTomador.Item4;

            dest.declaracaoPrestacaoServico.demaisDados = new proxy_garvinia.DemaisDadosInfo();
            // Dots are stripped from the service list item, so "1.07" is sent as "107".
            dest.declaracaoPrestacaoServico.demaisDados.servicoISS = iss.ItemListaServico.Replace(".", "");
            // Both flags are true only when the source field equals 1. Any other value, including
            // 2, maps to false.
            dest.declaracaoPrestacaoServico.demaisDados.incentivoFiscal = rps.IncentivoFiscal == 1;
            dest.declaracaoPrestacaoServico.demaisDados.optanteSimplesNacional = rps.OptanteSimplesNacional == 1;
            dest.declaracaoPrestacaoServico.demaisDados.aliquota = iss.Valores.Aliquota;

            string ISSDevido = "";

            ISSDevido = Funcoes.FunGenericas.BuscaCampoComplementoRps(orig, "ISSDevido", infRps.IdentificacaoRps.Numero, infRps.IdentificacaoRps.Serie, infRps.IdentificacaoRps.Tipo);
            // ISSDevido starts as Item1 and the chain below may override it. An explicit
            // complement value of "2" or "3" takes precedence over everything else. Next come
            // ExigibilidadeISS 2 and 5, then the municipality rules for the remaining cases.
            dest.declaracaoPrestacaoServico.demaisDados.ISSDevido = proxy_garvinia.DemaisDadosInfoISSDevido.Item1;


            if (ISSDevido.Equals("2"))
            {
                dest.declaracaoPrestacaoServico.demaisDados.ISSDevido = proxy_garvinia.DemaisDadosInfoISSDevido.Item2;

            }else if (ISSDevido.Equals("3"))
            {
                dest.declaracaoPrestacaoServico.demaisDados.ISSDevido = proxy_garvinia.DemaisDadosInfoISSDevido.Item3;

            }else if (iss.ExigibilidadeISS.Equals((sbyte)2))
            {
                dest.declaracaoPrestacaoServico.demaisDados.ISSDevido = proxy_garvinia.DemaisDadosInfoISSDevido.Item6; //2 - Exportação de serviços
            }
            else if (iss.ExigibilidadeISS.Equals((sbyte)5))
            {
                dest.declaracaoPrestacaoServico.demaisDados.ISSDevido = proxy_garvinia.DemaisDadosInfoISSDevido.Item5;//5 - Isenção – efeitos obejtivos, a cargo do Município
            }
            else
            {
                // Municipality rule, reached only with a tomador. If the service municipality
                // equals the prestador's, Item1 stays. If it differs, the result is Item3 when ISS
                // is withheld and the service happened in the tomador's municipality, and Item4
                // otherwise. Example: prestador 4100001, service 4100002, tomador 4100002,
                // IssRetido 1 gives Item3; the same with IssRetido 2 gives Item4.
                if (tom != null)
                {
                    if (iss.CodigoMunicipio != cidadePrest)
                    {
                        if (iss.IssRetido == 1 && iss.CodigoMunicipio == tom.Endereco.CodigoMunicipio)
                        {
                            dest.declaracaoPrestacaoServico.demaisDados.ISSDevido = proxy_garvinia.DemaisDadosInfoISSDevido.Item3;
                        }
                        else
                        {
                            dest.declaracaoPrestacaoServico.demaisDados.ISSDevido = proxy_garvinia.DemaisDadosInfoISSDevido.Item4;
                        }
                    }
                }else
                {
                    dest.declaracaoPrestacaoServico.demaisDados.ISSDevido = proxy_garvinia.DemaisDadosInfoISSDevido.Item1;
                }
            }

            dest.declaracaoPrestacaoServico.demaisDados.municipioPrestacao = iss.CodigoMunicipio.ToString();

            // The service country is only sent when ExigibilidadeISS is 4. In every other case it
            // is left unset.
            if (iss.ExigibilidadeISS.Equals((sbyte)4))
                dest.declaracaoPrestacaoServico.demaisDados.paisPrestacao = iss.CodigoPais;

            dest.declaracaoPrestacaoServico.demaisDados.servicoValor = iss.Valores.ValorServicos;

            // The base de cálculo comes only from the RPS complement. Any exception from the
            // lookup is swallowed and leaves the empty string.
            string baseCalculo = "";
            try
            {
                baseCalculo = Funcoes.FunGenericas.BuscaCampoComplementoRps(orig, "BaseCalculo", infRps.IdentificacaoRps.Numero, infRps.IdentificacaoRps.Serie, infRps.IdentificacaoRps.Tipo);
            }
            catch
            {

            }
            // A missing base de cálculo is only logged. RetornaValor("") then fails to parse and
            // yields 0, so the request goes out with a zero base.
            if (baseCalculo.Trim() == "")
            {
                Log.WriteLine("ERRO: não possui tag de complemento de RPS para montar <BaseCalculo>");
            }
          
            dest.declaracaoPrestacaoServico.demaisDados.valorBaseCalculo = RetornaValor(baseCalculo);

            // The deduction type is always Item1, whatever the deduction amount that follows.
            dest.declaracaoPrestacaoServico.demaisDados.tipoDeducao = proxy_garvinia.DemaisDadosInfoTipoDeducao.Item1;
            dest.declaracaoPrestacaoServico.demaisDados.valorDeducao = iss.Valores.ValorDeducoes;

            dest.declaracaoPrestacaoServico.demaisDados.valorIR = iss.Valores.ValorIr;
            dest.declaracaoPrestacaoServico.demaisDados.valorPIS = iss.Valores.ValorPis;
            dest.declaracaoPrestacaoServico.demaisDados.valorCOFINS = iss.Valores.ValorCofins;
            dest.declaracaoPrestacaoServico.demaisDados.valorCSLL = iss.Valores.ValorCsll;
            dest.declaracaoPrestacaoServico.demaisDados.valorINSS = iss.Valores.ValorInss;
            dest.declaracaoPrestacaoServico.demaisDados.servicoDiscriminacao = iss.Discriminacao;

            return dest;
        }

        /// <summary>
        /// Posts the SOAP envelope to url and returns the raw response body as text. The client
        /// certificate and server validation callback are attached only for URLs beginning with
        /// "https" (in any case). GetResponse throws WebException for non-success HTTP statuses, so
        /// fault replies carried on such statuses never reach the callers' parsers.
        /// </summary>
        private string Transmite(string url, X509Certificate2 certificado, string operacao, string soap)
        {
            HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;

            if(url.ToLower().StartsWith("https"))
            {
                httpWebRequest.ClientCertificates.Add(certificado);
                httpWebRequest.ServerCertificateValidationCallback = ValidaCertificado;
            }

            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "text/xml; charset=utf-8";


            // The SOAPAction header is a fixed prefix followed by the operation name passed in.
            string acao = "http://nfse.abrasf.org.br/" + operacao;
            httpWebRequest.Headers.Add("SOAPAction", acao);

            UTF8Encoding encoding = new UTF8Encoding();
            // ContentLength must be the UTF-8 byte count, not the string length. Accented text
            // such as "ã" takes two bytes, and using the character count would cut the body short.
            byte[] soapBytes = encoding.GetBytes(soap);
            httpWebRequest.ContentLength = soapBytes.Length;
            Stream stream = httpWebRequest.GetRequestStream();
            stream.Write(soapBytes, 0, soapBytes.Length);
            // Closing the request stream completes the upload before GetResponse is called.
            stream.Close();

            WebResponse webResponse = httpWebRequest.GetResponse();
            // StreamReader decodes the body as UTF-8 by default, or by any byte-order mark
            // present, regardless of the charset the response declares.
            StreamReader sr = new StreamReader(webResponse.GetResponseStream());
            string retorno = sr.ReadToEnd();
            sr.Close();
            return retorno;
        }

        /// <summary>
        /// Maps the service reply for a lote consult onto ConsultarLoteRpsResposta. Situacao is 4
        /// with a single CompNfse built from the first matching elements when a "numero" element
        /// exists. Otherwise it is 3 with the reply's error messages. Any exception produces
        /// Situacao 1 with code E99.
        /// </summary>
        public string converteConsultarLoteRpsRespostaOrig(string respPref, nfsetipos.BeltaroConsultarLoteRpsEnvio envio)
        {
            string resposta = "";
            try
            {

                // Only elements with the literal "ns2:" prefix are rewritten. The boolean
                // true/false becomes 1/2 before parsing so the value can be copied unchanged into
                // OptanteSimplesNacional.
                respPref = respPref.Replace("<ns2:optanteSimplesNacional>true</ns2:optanteSimplesNacional>", "<ns2:optanteSimplesNacional>1</ns2:optanteSimplesNacional>");
                respPref = respPref.Replace("<ns2:optanteSimplesNacional>false</ns2:optanteSimplesNacional>", "<ns2:optanteSimplesNacional>2</ns2:optanteSimplesNacional>");

                XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                XmlNodeList listMensagemRetorno = null;
                XmlNodeList listDataEmissao = null;
                XmlNodeList listMesCompetencia = null;
                XmlNodeList listNumNfse = null;
                XmlNodeList listCodigoVerificacao = null;
                XmlNodeList listisSimples = null;

                // The protocol is expected as "Numero.Serie", as produced by the send. Without a
                // dot, vProtocolo[1] throws and the catch returns the E99 response.
                string[] vProtocolo = envio.ConsultarLoteRpsEnvio.Protocolo.Split(new char[] { '.' });
                string serieLote = vProtocolo[1];

                doc.LoadXml(respPref);

                listDataEmissao = doc.GetElementsByTagName("dataEmissao", "*");
                listMesCompetencia = doc.GetElementsByTagName("mesCompetencia", "*");
                listNumNfse = doc.GetElementsByTagName("numero", "*");
                listCodigoVerificacao = doc.GetElementsByTagName("codigoVerificacao", "*");
                listisSimples = doc.GetElementsByTagName("optanteSimplesNacional", "*");

                string listMensagem = "";
                string sitLote = "";
                // Success test, the same as in the send: at least one "numero" element anywhere in
                // the reply.
                if (listNumNfse != null && listNumNfse.Count > 0)
                {
                    //INTEGRADA = 1;
                    //AGUARDANDO_PROCESSAMENTO = 2;
                    //ERRO_PROCESSAMENTO = 3;
                    //LOTE_PROCESSADO = 4;

                    resposta = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                                    "<Situacao>4</Situacao>" +
                                    "<ListaNfse>" +
                                    "<CompNfse>" +
                                    "<Nfse>" +
                                    "<InfNfse>" +
                                    "<Numero>" + listNumNfse[0].InnerText + "</Numero>" +
                                    "<CodigoVerificacao>" + listCodigoVerificacao[0].InnerText + "</CodigoVerificacao>" +
                                    "<DataEmissao>" + listDataEmissao[0].InnerText + "T00:00:00</DataEmissao>" +
                                    "<DeclaracaoPrestacaoServico>" +
                                    "<InfDeclaracaoPrestacaoServico>" +
                                    "<Rps>" +
                                     "<IdentificacaoRps>" +
                                     "<Numero>" + vProtocolo[0] + "</Numero>" +
                                     "<Serie>" + serieLote + "</Serie>" +
                                     "<Tipo>1</Tipo>" +
                                     "</IdentificacaoRps>" +
                                     "<DataEmissao>" + listDataEmissao[0].InnerText + "T00:00:00</DataEmissao>" +
                                     "<Status>1</Status>" +
                                     "</Rps>" +
                                     "<Competencia>" + listDataEmissao[0].InnerText + "T00:00:00</Competencia>" +
                                     "<OptanteSimplesNacional>" + listisSimples[0].InnerText + "</OptanteSimplesNacional>" +
                                    "</InfDeclaracaoPrestacaoServico>" +
                                    "</DeclaracaoPrestacaoServico>" +
                                    "</InfNfse>" +
                                    "</Nfse>" +
                                    "</CompNfse>" +
                                    "</ListaNfse>" +
                                    "</ConsultarLoteRpsResposta>";
                }
                else
                {
                    if (listNumNfse == null || listNumNfse.Count == 0)
                    {
                        // If the reply contains no MensagemRetorno element, an E999 "empty
                        // response" message is placed first and Situacao becomes 3. Any Codigo
                        // elements found afterwards are still appended after it.
                        listMensagemRetorno = doc.GetElementsByTagName("MensagemRetorno", "*");
                        if (listMensagemRetorno.Count == 0)
                        {
                            listMensagem = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Resposta da Prefeitura retornada vazia</Mensagem><Correcao>Verefique se os campos enviados estão com o número corretos de caracteres a ser enviados!</Correcao></MensagemRetorno>";
                            sitLote = "3";
                        }

                        XmlNodeList retorno = doc.GetElementsByTagName("Codigo", "*");
                        XmlNodeList mensagem = doc.GetElementsByTagName("Mensagem", "*");
                        XmlNodeList correcao = doc.GetElementsByTagName("Correcao", "*");

                        // Error entries are paired by index across the three lists, as in the
                        // send. Each entry found sets Situacao to 3.
                        for (int i = 0; i < retorno.Count; i++)
                        {
                            listMensagem = listMensagem + "<MensagemRetorno><Codigo>" + retorno[i].InnerText + "</Codigo><Mensagem>" + mensagem[i].InnerText + "</Mensagem><Correcao>" + (correcao[i] == null ? "" : correcao[i].InnerText) + "</Correcao></MensagemRetorno>";
                            sitLote = "3";
                            Log.WriteLine("RESP " + listMensagem);
                        }
                    }
                    else
                    {
                        listMensagem = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Lote ainda não processado.</Mensagem><Correcao>Realize a Consulta do Lote mais tarde!</Correcao></MensagemRetorno>";
                        sitLote = "2";
                    }


                    // The error response carries Situacao and the accumulated
                    // ListaMensagemRetorno, declaring xsi and xsd alongside the default namespace.
                    resposta = "<ConsultarLoteRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>" + sitLote + "</Situacao><ListaMensagemRetorno>" + listMensagem + "</ListaMensagemRetorno></ConsultarLoteRpsResposta>";
                }
            }
            catch (Exception e)
            {
                Log.WriteLine("Nota com erro 2: catch " + e.Message);
                // The exception response reports Situacao 1 with a generic E99 entry. The
                // exception message itself only goes to the log.
                resposta = "<ConsultarLoteRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                     "<Situacao>1</Situacao>" +
                     "<ListaMensagemRetorno>" +
                     "<MensagemRetorno>" +
                     "<Codigo>E99</Codigo>" +
                     "<Mensagem>Erro de exceção no plugin_garvinia</Mensagem>" +
                     "<Correcao>Verficiar Log do integrador para identificar erro.</Correcao>" +
                     "</MensagemRetorno>" +
                     "</ListaMensagemRetorno>" +
                     "</ConsultarLoteRpsResposta>";
            }
            return resposta;
        }

        /// <summary>
        /// Maps the reply of a consult by NFS-e number onto ConsultarNfseFaixaResposta. It follows
        /// the same success test, first-match extraction, error pairing and E99 fallback as the
        /// lote mapper, but carries no Situacao element.
        /// </summary>
        public string converteConsultarNfseRespostaOrig(string respPref, nfsetipos.BeltaroConsultarNfseEnvio envio)
        {
            string resposta = "";
            try
            {

                respPref = respPref.Replace("<ns2:optanteSimplesNacional>true</ns2:optanteSimplesNacional>", "<ns2:optanteSimplesNacional>1</ns2:optanteSimplesNacional>");
                respPref = respPref.Replace("<ns2:optanteSimplesNacional>false</ns2:optanteSimplesNacional>", "<ns2:optanteSimplesNacional>2</ns2:optanteSimplesNacional>");

                XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                XmlNodeList listMensagemRetorno = null;
                XmlNodeList listDataEmissao = null;
                XmlNodeList listMesCompetencia = null;
                XmlNodeList listNumNfse = null;
                XmlNodeList listCodigoVerificacao = null;
                XmlNodeList listisSimples = null;

                doc.LoadXml(respPref);

                listDataEmissao = doc.GetElementsByTagName("dataEmissao", "*");
                listMesCompetencia = doc.GetElementsByTagName("mesCompetencia", "*");
                listNumNfse = doc.GetElementsByTagName("numero", "*");
                listCodigoVerificacao = doc.GetElementsByTagName("codigoVerificacao", "*");
                listisSimples = doc.GetElementsByTagName("optanteSimplesNacional", "*");

                string listMensagem = "";

                // With no RPS data in this request, the RPS block reuses the NFS-e number as the
                // RPS number and always reports série "E".
                if (listNumNfse != null && listNumNfse.Count > 0)
                {
                    //INTEGRADA = 1;
                    //AGUARDANDO_PROCESSAMENTO = 2;
                    //ERRO_PROCESSAMENTO = 3;
                    //LOTE_PROCESSADO = 4;

                    resposta = "<ConsultarNfseFaixaResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                                    "<ListaNfse>" +
                                    "<CompNfse>" +
                                    "<Nfse>" +
                                    "<InfNfse>" +
                                    "<Numero>" + listNumNfse[0].InnerText + "</Numero>" +
                                    "<CodigoVerificacao>" + listCodigoVerificacao[0].InnerText + "</CodigoVerificacao>" +
                                    "<DataEmissao>" + listDataEmissao[0].InnerText + "T00:00:00</DataEmissao>" +
                                    "<DeclaracaoPrestacaoServico>" +
                                    "<InfDeclaracaoPrestacaoServico>" +
                                    "<Rps>" +
                                     "<IdentificacaoRps>" +
                                     "<Numero>" + listNumNfse[0].InnerText + "</Numero>" +
                                     "<Serie>E</Serie>" +
                                     "<Tipo>1</Tipo>" +
                                     "</IdentificacaoRps>" +
                                     "<DataEmissao>" + listDataEmissao[0].InnerText + "T00:00:00</DataEmissao>" +
                                     "<Status>1</Status>" +
                                     "</Rps>" +
                                     "<Competencia>" + listDataEmissao[0].InnerText + "T00:00:00</Competencia>" +
                                    "</InfDeclaracaoPrestacaoServico>" +
                                    "</DeclaracaoPrestacaoServico>" +
                                    "</InfNfse>" +
                                    "</Nfse>" +
                                    "</CompNfse>" +
                                    "</ListaNfse>" +
                                    "</ConsultarNfseFaixaResposta>";
                }
                else
                {
                    if (listNumNfse == null || listNumNfse.Count == 0)
                    {
                        listMensagemRetorno = doc.GetElementsByTagName("MensagemRetorno", "*");
                        // With no MensagemRetorno in the reply, the E999 "empty response" entry
                        // leads the list. Any Codigo entries found are still appended after it.
                        if (listMensagemRetorno.Count == 0)
                        {
                            listMensagem = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Resposta da Prefeitura retornada vazia</Mensagem><Correcao>Verefique se os campos enviados estão com o número corretos de caracteres a ser enviados!</Correcao></MensagemRetorno>";
                        }


                        XmlNodeList retorno = doc.GetElementsByTagName("Codigo", "*");
                        XmlNodeList mensagem = doc.GetElementsByTagName("Mensagem", "*");
                        XmlNodeList correcao = doc.GetElementsByTagName("Correcao", "*");

                        // Codigo, Mensagem and Correcao are paired by index. A missing Mensagem
                        // throws and leads to the E99 response below.
                        for (int i = 0; i < retorno.Count; i++)
                        {
                            listMensagem = listMensagem + "<MensagemRetorno><Codigo>" + retorno[i].InnerText + "</Codigo><Mensagem>" + mensagem[i].InnerText + "</Mensagem><Correcao>" + (correcao[i] == null ? "" : correcao[i].InnerText) + "</Correcao></MensagemRetorno>";
                            Log.WriteLine("RESP " + listMensagem);
                        }
                    }
                    else
                    {
                        listMensagem = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Lote ainda não processado.</Mensagem><Correcao>Realize a Consulta do Lote mais tarde!</Correcao></MensagemRetorno>";

                    }


                    resposta = "<ConsultarNfseFaixaResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" + listMensagem + "</ListaMensagemRetorno></ConsultarNfseFaixaResposta>";
                }
            }
            catch (Exception e)
            {
                Log.WriteLine("Nota com erro 2: catch " + e.Message);
                // Any failure in parsing or mapping yields a single E99 entry. The exception
                // message only goes to the log.
                resposta = "<ConsultarNfseFaixaResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                     "<ListaMensagemRetorno>" +
                     "<MensagemRetorno>" +
                     "<Codigo>E99</Codigo>" +
                     "<Mensagem>Erro de exceção no plugin_garvinia</Mensagem>" +
                     "<Correcao>Verficiar Log do integrador para identificar erro.</Correcao>" +
                     "</MensagemRetorno>" +
                     "</ListaMensagemRetorno>" +
                     "</ConsultarNfseFaixaResposta>";
            }
            return resposta;
        }

        /// <summary>
        /// Maps the reply of a consult by RPS onto ConsultarNfseRpsResposta. It follows the same
        /// success test, first-match extraction and error handling as the other two mappers, and
        /// returns a single CompNfse without a ListaNfse wrapper.
        /// </summary>
        public string converteConsultarRpsRespostaOrig(string respPref, nfsetipos.BeltaroConsultarNfseRpsEnvio envio)
        {
            string resposta = "";
            try
            {

                respPref = respPref.Replace("<ns2:optanteSimplesNacional>true</ns2:optanteSimplesNacional>", "<ns2:optanteSimplesNacional>1</ns2:optanteSimplesNacional>");
                respPref = respPref.Replace("<ns2:optanteSimplesNacional>false</ns2:optanteSimplesNacional>", "<ns2:optanteSimplesNacional>2</ns2:optanteSimplesNacional>");

                XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                XmlNodeList listMensagemRetorno = null;
                XmlNodeList listDataEmissao = null;
                XmlNodeList listMesCompetencia = null;
                XmlNodeList listNumNfse = null;
                XmlNodeList listCodigoVerificacao = null;
                XmlNodeList listisSimples = null;

                doc.LoadXml(respPref);

                listDataEmissao = doc.GetElementsByTagName("dataEmissao", "*");
                listMesCompetencia = doc.GetElementsByTagName("mesCompetencia", "*");
                listNumNfse = doc.GetElementsByTagName("numero", "*");
                listCodigoVerificacao = doc.GetElementsByTagName("codigoVerificacao", "*");
                listisSimples = doc.GetElementsByTagName("optanteSimplesNacional", "*");

                string listMensagem = "";

                if (listNumNfse != null && listNumNfse.Count > 0)
                {
                    //INTEGRADA = 1;
                    //AGUARDANDO_PROCESSAMENTO = 2;
                    //ERRO_PROCESSAMENTO = 3;
                    //LOTE_PROCESSADO = 4;

                    resposta = "<ConsultarNfseRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                "<CompNfse>" +
                "<Nfse>" +
                "<InfNfse>" +
                "<Numero>" + listNumNfse[0].InnerText + "</Numero>" +
                "<CodigoVerificacao>" + listCodigoVerificacao[0].InnerText + "</CodigoVerificacao>" +
                "<DataEmissao>" + listDataEmissao[0].InnerText + "T00:00:00</DataEmissao>" +
                "<DeclaracaoPrestacaoServico>" +
                "<InfDeclaracaoPrestacaoServico>" +
                "<Rps>" +
                 "<IdentificacaoRps>" +
                 "<Numero>" + envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero + "</Numero>" +
                 "<Serie>" + envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Serie + "</Serie>" +
                 "<Tipo>1</Tipo>" +
                 "</IdentificacaoRps>" +
                 "<DataEmissao>" + listDataEmissao[0].InnerText + "T00:00:00</DataEmissao>" +
                 "<Status>1</Status>" +
                 "</Rps>" +
                 "<Competencia>" + listDataEmissao[0].InnerText + "T00:00:00</Competencia>" +
                 "</InfDeclaracaoPrestacaoServico>" +
                "</DeclaracaoPrestacaoServico>" +
                "</InfNfse>" +
                "</Nfse>" +
                "</CompNfse>" +
                "</ConsultarNfseRpsResposta>";
                }
                else
                {
                    if (listNumNfse == null || listNumNfse.Count == 0)
                    {
                        listMensagemRetorno = doc.GetElementsByTagName("MensagemRetorno", "*");
                        // An E999 "empty response" entry is added when the reply has no
                        // MensagemRetorno element. Codigo entries found afterwards are still
                        // appended.
                        if (listMensagemRetorno.Count == 0)
                        {
                            listMensagem = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Resposta da Prefeitura retornada vazia</Mensagem><Correcao>Verefique se os campos enviados estão com o número corretos de caracteres a ser enviados!</Correcao></MensagemRetorno>";

                        }

                        XmlNodeList retorno = doc.GetElementsByTagName("Codigo", "*");
                        XmlNodeList mensagem = doc.GetElementsByTagName("Mensagem", "*");
                        XmlNodeList correcao = doc.GetElementsByTagName("Correcao", "*");

                        // Index pairing of Codigo, Mensagem and Correcao, with the same null
                        // behaviour as in the other mappers.
                        for (int i = 0; i < retorno.Count; i++)
                        {
                            listMensagem = listMensagem + "<MensagemRetorno><Codigo>" + retorno[i].InnerText + "</Codigo><Mensagem>" + mensagem[i].InnerText + "</Mensagem><Correcao>" + (correcao[i] == null ? "" : correcao[i].InnerText) + "</Correcao></MensagemRetorno>";
                            Log.WriteLine("RESP " + listMensagem);
                        }
                    }
                    else
                    {
                        listMensagem = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Lote ainda não processado.</Mensagem><Correcao>Realize a Consulta do Lote mais tarde!</Correcao></MensagemRetorno>";

                    }


                    resposta = "<ConsultarNfseRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" + listMensagem + "</ListaMensagemRetorno></ConsultarNfseRpsResposta>";
                }
            }
            catch (Exception e)
            {
                Log.WriteLine("Nota com erro 2: catch " + e.Message);
                // Exception fallback, the same E99 shape as in the other two mappers but under
                // ConsultarNfseRpsResposta.
                resposta = "<ConsultarNfseRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                     "<ListaMensagemRetorno>" +
                     "<MensagemRetorno>" +
                     "<Codigo>E99</Codigo>" +
                     "<Mensagem>Erro de exceção no plugin_garvinia</Mensagem>" +
                     "<Correcao>Verficiar Log do integrador para identificar erro.</Correcao>" +
                     "</MensagemRetorno>" +
                     "</ListaMensagemRetorno>" +
                     "</ConsultarNfseRpsResposta>";
            }
            return resposta;
        }

        /// <summary>
        /// Converts a complement amount to decimal, accepting either a dot or a comma as the
        /// decimal mark. When no comma is present, dots become commas before parsing in pt-BR.
        /// Example: "1500.50" becomes "1500,50", giving 1500.50. "1.500,50" is left as is and
        /// parses as 1500.50, with the dot read as a thousands separator.
        /// </summary>
        private decimal RetornaValor(string psValor)
        {
            psValor = psValor.Trim();

            // Text that already contains a comma is assumed to be in pt-BR form and is passed
            // through unchanged. Text with several dots and no comma, such as "1.500.000", becomes
            // "1,500,000", which does not parse and yields 0.
            if (!psValor.Contains(","))
            {
                psValor = psValor.Replace(".", ",");
            }

            return ValidaValor(psValor);
        }

        /// <summary>
        /// Parses with pt-BR rules, where the comma is the decimal mark and the dot groups
        /// thousands. NumberStyles.Number also allows surrounding spaces and a leading sign. Empty
        /// or unparseable text is logged and returns 0 rather than throwing.
        /// </summary>
        private decimal ValidaValor(string psValor)
        {
            decimal pdValor = new decimal(0);
            if (decimal.TryParse(psValor, System.Globalization.NumberStyles.Number, new System.Globalization.CultureInfo("pt-BR"), out pdValor))
            {
                return pdValor;
            }
            else
            {
                Log.WriteLine("ERRO: conversão complemento de RPS, valor: " + psValor);
                return new decimal(0);
            }
        }
    }
}
