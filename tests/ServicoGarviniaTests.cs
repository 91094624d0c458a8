/*
 * Runs the plug-in end to end against a local ServicoGarvinia. The fixture starts one service for
 * the whole class on a free loopback port and closes it afterwards. The service keeps every issued
 * note in memory for that time, so each test issues with its own RPS number (201 to 207) and does
 * not rely on test order. Issuing also leaves a file under lotes, in the working directory, that
 * holds the NFS-e number; the batch query reads it back by protocol. The last test talks to the
 * service through the SOAP proxy directly.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using nfsecomum;
using nfsetipos;
using plugins;
using proxy_garvinia;
using servico_garvinia;
using Xunit;

namespace tests
{
    public class ServicoGarviniaFixture : IDisposable
    {
        public ServicoGarvinia Servico = new ServicoGarvinia();
        public string Url;

        public ServicoGarviniaFixture()
        {
            // Binding to port 0 lets the system pick a free port. The socket is stopped again so
            // that HttpListener can register the same port.
            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            Servico.Inicia(porta);
            // Same address as the prefix Inicia registers, trailing slash included.
            Url = "http://127.0.0.1:" + porta + "/";
        }

        public void Dispose()
        {
            // Closing the listener ends the service's loop: its blocked GetContext throws and the
            // background thread returns.
            Servico.Para();
        }
    }

    public class ServicoGarviniaTests : IClassFixture<ServicoGarviniaFixture>
    {
        private IPluginSolucao plugin = new plugin_garvinia();
        private string url;

        public ServicoGarviniaTests(ServicoGarviniaFixture fixture)
        {
            url = fixture.Url;
        }

        /// <summary>
        /// The RPS number is written on both the RPS and the first complement, because
        /// BuscaCampoComplementoRps matches a complement to an RPS by number, series and type.
        /// </summary>
        private BeltaroEnviarLoteRpsEnvio Envio(string numeroRps, decimal valor)
        {
            BeltaroEnviarLoteRpsEnvio envio = Exemplo.Le<BeltaroEnviarLoteRpsEnvio>("EnviarLoteRps");
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero = numeroRps;
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorServicos = valor;
            envio.ComplementoRps[0].IdentificacaoRps.Numero = numeroRps;
            return envio;
        }

        private string Emite(string numeroRps)
        {
            string resposta = "";
            // 1000.50 is above zero, so the service's value check passes.
            plugin.BeltaroEnviarLoteRps(Envio(numeroRps, 1000.50m), url, null, ref resposta);
            return resposta;
        }

        private string ConsultaNfse(string numero)
        {
            BeltaroConsultarNfseEnvio envio = Exemplo.Le<BeltaroConsultarNfseEnvio>("ConsultarNfse");
            // Only the start of the range is set; every other field comes from the sample
            // ConsultarNfse.xml.
            envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial = numero;
            string resposta = "";
            plugin.BeltaroConsultarNfse(envio, url, null, ref resposta);
            return resposta;
        }

        [Fact]
        public void EnviarLoteRpsEmiteNFSe()
        {
            string resposta = Emite("201");

            string numero = Exemplo.Valor(resposta, "NumeroLote");
            Assert.True(long.Parse(numero) > 0);
            // The protocol is the RPS number plus the series from the sample. The file under lotes
            // is named by provider document, RPS number and series, and holds the NFS-e number.
            Assert.Equal("201.A", Exemplo.Valor(resposta, "Protocolo"));
            Assert.Equal(numero, File.ReadAllText("lotes\\11222333000181.201.A").Trim());
        }

        [Fact]
        public void EnviarLoteRpsDeTomadorSemContatoEmiteNFSe()
        {
            BeltaroEnviarLoteRpsEnvio envio = Envio("207", 1000.50m);
            // A taker without contact data must still convert and be issued.
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Tomador.Contato = null;
            string resposta = "";
            plugin.BeltaroEnviarLoteRps(envio, url, null, ref resposta);

            Assert.Equal("207.A", Exemplo.Valor(resposta, "Protocolo"));
        }

        [Fact]
        public void EnviarLoteRpsSemValorTrazMensagemDoServico()
        {
            string resposta = "";
            // A value of 0 fails the service's E02 check. The plug-in passes that message on and
            // gives no NumeroLote.
            plugin.BeltaroEnviarLoteRps(Envio("202", 0), url, null, ref resposta);

            Assert.Null(Exemplo.Valor(resposta, "NumeroLote"));
            Assert.Equal("Valor do serviço deve ser maior que zero.", Exemplo.Valor(resposta, "Mensagem"));
        }

        [Fact]
        public void ConsultarLoteRpsDoProtocolo()
        {
            string numero = Exemplo.Valor(Emite("203"), "NumeroLote");
            BeltaroConsultarLoteRpsEnvio envio = Exemplo.Le<BeltaroConsultarLoteRpsEnvio>("ConsultarLoteRps");
            envio.ConsultarLoteRpsEnvio.Protocolo = "203.A";
            string resposta = "";
            plugin.BeltaroConsultarLoteRps(envio, url, null, ref resposta);

            // Besides state 4 and the NFS-e number, the verification code must equal what a query
            // by number returns. The lote file holds only the number, so the code has to come from
            // the service.
            Assert.Equal("4", Exemplo.Valor(resposta, "Situacao"));
            Assert.Equal(numero, Exemplo.Valor(resposta, "Numero"));
            Assert.Equal(Exemplo.Valor(ConsultaNfse(numero), "CodigoVerificacao"), Exemplo.Valor(resposta, "CodigoVerificacao"));
            Assert.Equal("1", Exemplo.Valor(resposta, "OptanteSimplesNacional"));
        }

        [Fact]
        public void ConsultarLoteRpsDeNotaQueOServicoNaoTemDaSituacao3()
        {
            // The directory may not exist yet if this test runs first. The file points protocol
            // 299.A at number 999999, which the service has not reached because it numbers notes
            // from 1 in memory. The query must therefore give state 3 with a message.
            Directory.CreateDirectory("lotes");
            File.WriteAllText("lotes\\11222333000181.299.A", "999999");
            BeltaroConsultarLoteRpsEnvio envio = Exemplo.Le<BeltaroConsultarLoteRpsEnvio>("ConsultarLoteRps");
            envio.ConsultarLoteRpsEnvio.Protocolo = "299.A";
            string resposta = "";
            plugin.BeltaroConsultarLoteRps(envio, url, null, ref resposta);

            Assert.Equal("3", Exemplo.Valor(resposta, "Situacao"));
            Assert.NotNull(Exemplo.Valor(resposta, "Mensagem"));
        }

        [Fact]
        public void ConsultarNfseRpsDoRps()
        {
            string numero = Exemplo.Valor(Emite("204"), "NumeroLote");
            BeltaroConsultarNfseRpsEnvio envio = Exemplo.Le<BeltaroConsultarNfseRpsEnvio>("ConsultarNfseRps");
            envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero = "204";
            string resposta = "";
            plugin.BeltaroConsultarNfseRps(envio, url, null, ref resposta);

            Assert.StartsWith("<ConsultarNfseRpsResposta", resposta);
            Assert.Equal(numero, Exemplo.Valor(resposta, "Numero"));
        }

        [Fact]
        public void ConsultarNfsePeloNumeroEPeloLegadoDe16Digitos()
        {
            string numero = Exemplo.Valor(Emite("205"), "NumeroLote");

            Assert.Equal(numero, Exemplo.Valor(ConsultaNfse(numero), "Numero"));
            // The 16-digit form is the four-character prefix followed by the number left-padded
            // with zeros to 12 digits, so number 5 becomes the prefix plus 000000000005.
            Assert.Equal(numero, Exemplo.Valor(ConsultaNfse("2026" + numero.PadLeft(12, '0')), "Numero"));
        }

        [Fact]
        public void ConsultarNfseNuncaEmitidaTrazMensagem()
        {
            // 999999 is far beyond the notes issued during the run, so no Numero comes back, only
            // a MensagemRetorno.
            string resposta = ConsultaNfse("999999");

            Assert.Null(Exemplo.Valor(resposta, "Numero"));
            Assert.NotNull(Exemplo.Valor(resposta, "MensagemRetorno"));
        }

        [Fact]
        public void ClienteSoapEmiteEConsulta()
        {
            SchemaWSServicePortService cliente = new SchemaWSServicePortService();
            cliente.Url = url;
            GeracaoNFSeRequest pedido = new plugin_garvinia().ConverteEnviarLoteRpsEnvio(Envio("206", 1000.50m));

            // The request still comes from the plug-in's converter, but the answer arrives as
            // proxy objects that the plug-in does not translate.
            GeracaoNFSeResponse emitida = cliente.GeracaoNFSe(pedido);
            long numero = emitida.ListaDadosNFSeInfo[0].EspelhoXML.NFSe.identificacaoNFSe.numero;
            ConsultarNFSeRequest consulta = new ConsultarNFSeRequest
            {
                Item = new FaixaNumero { numeroInicial = numero, numeroFinal = numero, tipoFaixa = FaixaNumeroTipoFaixa.Item1 },
                dadosPrestador = new DadosPrestadorInfo { prestadorCMC = "12345" }
            };
            // Item holds a ListaDadosNFSeInfo when notes are found and a ListaMensagemRetorno
            // otherwise, so this cast throws if the service finds none.
            ListaDadosNFSeInfo achada = (ListaDadosNFSeInfo)cliente.ConsultarNFSe(consulta).Item;
            // The Begin/End pair runs the same query through the asynchronous proxy methods and
            // must return the same note.
            ListaDadosNFSeInfo assincrona = (ListaDadosNFSeInfo)cliente.EndConsultarNFSe(cliente.BeginConsultarNFSe(consulta, null, null)).Item;
            // Reusing the request with an empty description triggers the service's E03 check,
            // which answers with messages and no ListaDadosNFSeInfo.
            pedido.declaracaoPrestacaoServico.demaisDados.servicoDiscriminacao = "";
            GeracaoNFSeResponse recusada = cliente.GeracaoNFSe(pedido);

            Assert.Equal(numero, achada.DadosNFSe[0].EspelhoXML.NFSe.identificacaoNFSe.numero);
            Assert.Equal(numero, assincrona.DadosNFSe[0].EspelhoXML.NFSe.identificacaoNFSe.numero);
            Assert.Null(recusada.ListaDadosNFSeInfo);
            Assert.Equal("Discriminação do serviço não informada.", recusada.ListaMensagemRetorno[0].Mensagem);
        }
    }
}
