/*
 * Checks how plugin_garvinia.ConverteEnviarLoteRpsEnvio turns an ABRASF batch into a Garvinia
 * GeracaoNFSeRequest, without any service call. Each test gets its own copy of the sample
 * EnviarLoteRps.xml, because xUnit builds a new class instance for every test case. A test changes
 * a few fields of the first RPS or the first complement, converts, and checks one output field:
 * taker type, ISS owed, calculation base, taker country or service item.
 */
using nfsetipos;
using plugins;
using proxy_garvinia;
using Xunit;

namespace tests
{
    public class ConverteEnviarLoteRpsEnvioTests
    {
        private BeltaroEnviarLoteRpsEnvio envio = Exemplo.Le<BeltaroEnviarLoteRpsEnvio>("EnviarLoteRps");

        /// <summary>
        /// Changes made through this shortcut land in envio, because it returns the first RPS's
        /// declaration object itself.
        /// </summary>
        private tcInfDeclaracaoPrestacaoServico Rps
        {
            get { return envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico; }
        }

        private DemaisDadosInfo Converte()
        {
            return new plugin_garvinia().ConverteEnviarLoteRpsEnvio(envio).declaracaoPrestacaoServico.demaisDados;
        }

        /// <summary>
        /// Only ItemElementName changes, not the digits in Item, so the rows show the Cpf/Cnpj
        /// choice being read from the element name. A CNPJ taker gives Item1 with municipality
        /// 4109999 and Item2 with 4106902.
        /// </summary>
        [Theory]
        [InlineData(ItemChoiceType.Cnpj, 4109999, "PR", DadosTomadorInfoTipoTomador.Item1)]
        [InlineData(ItemChoiceType.Cnpj, 4106902, "PR", DadosTomadorInfoTipoTomador.Item2)]
        [InlineData(ItemChoiceType.Cpf, 4109999, "PR", DadosTomadorInfoTipoTomador.Item3)]
        [InlineData(ItemChoiceType.Cpf, 9999999, "EX", DadosTomadorInfoTipoTomador.Item5)]
        public void TipoTomadorPeloDocumentoCidadeEUf(ItemChoiceType documento, int municipio, string uf, DadosTomadorInfoTipoTomador esperado)
        {
            Rps.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName = documento;
            Rps.Tomador.Endereco.CodigoMunicipio = municipio;
            Rps.Tomador.Endereco.Uf = uf;

            Assert.Equal(esperado, new plugin_garvinia().ConverteEnviarLoteRpsEnvio(envio).declaracaoPrestacaoServico.dadosTomador.tipoTomador);
        }

        /// <summary>
        /// A null Tomador must not throw: it gives taker type Item4, and with the service in
        /// 4106902 the ISS owed is Item1.
        /// </summary>
        [Fact]
        public void SemTomadorETipo4EIssDevidoNoMunicipio()
        {
            Rps.Tomador = null;
            Rps.Servico.CodigoMunicipio = 4106902;

            GeracaoNFSeRequest dest = new plugin_garvinia().ConverteEnviarLoteRpsEnvio(envio);

            Assert.Equal(DadosTomadorInfoTipoTomador.Item4, dest.declaracaoPrestacaoServico.dadosTomador.tipoTomador);
            Assert.Equal(DemaisDadosInfoISSDevido.Item1, dest.declaracaoPrestacaoServico.demaisDados.ISSDevido);
        }

        /// <summary>
        /// With exigibility 1, a complement value of 2 or 3 gives Item2 or Item3. With no
        /// complement, exigibility 2 gives Item6 and exigibility 5 gives Item5. With exigibility 1
        /// and the service in 4106902, IssRetido 1 gives Item3 and IssRetido 2 gives Item4.
        /// </summary>
        [Theory]
        [InlineData("2", 1, 4109999, 2, DemaisDadosInfoISSDevido.Item2)]
        [InlineData("3", 1, 4109999, 2, DemaisDadosInfoISSDevido.Item3)]
        [InlineData(null, 2, 4109999, 2, DemaisDadosInfoISSDevido.Item6)]
        [InlineData(null, 5, 4109999, 2, DemaisDadosInfoISSDevido.Item5)]
        [InlineData(null, 1, 4106902, 1, DemaisDadosInfoISSDevido.Item3)]
        [InlineData(null, 1, 4106902, 2, DemaisDadosInfoISSDevido.Item4)]
        public void IssDevidoPeloComplementoExigibilidadeEMunicipio(string complemento, int exigibilidade, int municipioServico, int issRetido, DemaisDadosInfoISSDevido esperado)
        {
            envio.ComplementoRps[0].ISSDevido = complemento;
            Rps.Servico.ExigibilidadeISS = (sbyte)exigibilidade;
            Rps.Servico.CodigoMunicipio = municipioServico;
            Rps.Servico.IssRetido = (sbyte)issRetido;
            // The taker's municipality is fixed so that only the service municipality varies
            // between rows.
            Rps.Tomador.Endereco.CodigoMunicipio = 4106902;

            Assert.Equal(esperado, Converte().ISSDevido);
        }

        /// <summary>
        /// A null complement value gives a base of 0. The expected value is parsed with the
        /// invariant culture, so the check reads the same under any culture.
        /// </summary>
        [Theory]
        [InlineData("1000.50", "1000.50")]
        [InlineData(null, "0")]
        public void BaseCalculoDoComplementoNaCulturaDoUsuario(string complemento, string esperado)
        {
            envio.ComplementoRps[0].BaseCalculo = complemento;

            Assert.Equal(decimal.Parse(esperado, System.Globalization.CultureInfo.InvariantCulture), Converte().valorBaseCalculo);
        }

        /// <summary>
        /// The country name is expected in the output unless it is BRASIL, which gives null.
        /// </summary>
        [Theory]
        [InlineData("ARGENTINA", "ARGENTINA")]
        [InlineData("BRASIL", null)]
        public void PaisDoTomadorSoForaDoBrasil(string nomePais, string esperado)
        {
            envio.ComplementoRps[0].NomePais = nomePais;

            Assert.Equal(esperado, new plugin_garvinia().ConverteEnviarLoteRpsEnvio(envio).declaracaoPrestacaoServico.dadosTomador.tomadorPais);
        }

        [Fact]
        public void ItemDaListaDeServicoSemPonto()
        {
            Assert.Equal("1401", Converte().servicoISS);
        }
    }
}
