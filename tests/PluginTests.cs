/*
 * Covers the plug-in without a running service: its version and URLs, the answers for operations
 * Garvinia lacks, and reading a Garvinia NFS-e mirror with the generated nfse_garvinia types.
 */
using System.IO;
using System.Xml.Serialization;
using nfsecomum;
using nfsetipos;
using plugins;
using Xunit;

namespace tests
{
    public class PluginTests
    {
        private IPluginSolucao plugin = new plugin_garvinia();

        [Fact]
        public void VersaoEUrls()
        {
            string versao = "", producao = "", homologacao = "";
            plugin.Versao(ref versao);
            plugin.RetornaURLs(ref producao, ref homologacao);

            // Production and homologation are expected to be the same address.
            Assert.Equal("7", versao);
            Assert.Equal("https://nfse.garvinia.pr.gov.br:8443/enfe-ws/schemas/schema-ws-service", producao);
            Assert.Equal(producao, homologacao);
        }

        [Fact]
        public void OperacoesQueOMunicipioNaoTemRespondemNaoImplementada()
        {
            string sincrono = "", cancelar = "";
            // The URL is port 1 on the loopback and the request objects are empty, so these calls
            // are expected to answer without contacting a service or reading any request field.
            plugin.BeltaroEnviarLoteRpsSincrono(new BeltaroEnviarLoteRpsEnvio(), "http://127.0.0.1:1/", null, 3, 5, ref sincrono);
            plugin.BeltaroCancelarNfse(new BeltaroCancelarNfseEnvio(), "http://127.0.0.1:1/", null, ref cancelar);

            // Each answer's root element is the operation name plus Resposta, and its Mensagem
            // names the operation.
            Assert.StartsWith("<EnviarLoteRpsSincronoResposta", sincrono);
            Assert.Contains("EnviarLoteRpsSincrono não está implementada", Exemplo.Valor(sincrono, "Mensagem"));
            Assert.StartsWith("<CancelarNfseResposta", cancelar);
            Assert.Contains("CancelarNfse não está implementada", Exemplo.Valor(cancelar, "Mensagem"));
        }

        [Fact]
        public void LeEspelhoNFSe()
        {
            string documento = "<espelhoNFSe xmlns=\"http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0\"><NFSe>" +
                               "<identificacaoNFSe><numero>42</numero><dataEmissao>2026-12-01</dataEmissao></identificacaoNFSe>" +
                               "<dadosNFSe><dadosTomador><tipoTomador>3</tipoTomador></dadosTomador></dadosNFSe>" +
                               "<demaisDados><servicoValor>150.75</servicoValor></demaisDados></NFSe></espelhoNFSe>";

            // No root override is given, so the root mapping of tcEspelhoNFSe itself must accept
            // espelhoNFSe in that namespace. The default would expect an element named
            // tcEspelhoNFSe.
            nfse_garvinia.tcEspelhoNFSe espelho = (nfse_garvinia.tcEspelhoNFSe)new XmlSerializer(typeof(nfse_garvinia.tcEspelhoNFSe)).Deserialize(new StringReader(documento));

            Assert.Equal(42, espelho.NFSe.identificacaoNFSe.numero);
            Assert.Equal(new System.DateTime(2026, 12, 1), espelho.NFSe.identificacaoNFSe.dataEmissao);
            // The text 3 maps to member Item3, the naming these generated enums use for numeric
            // values.
            Assert.Equal(nfse_garvinia.tcDadosTomadorTipoTomador.Item3, espelho.NFSe.dadosNFSe.dadosTomador.tipoTomador);
            Assert.Equal(150.75m, espelho.NFSe.demaisDados.servicoValor);
        }
    }
}
