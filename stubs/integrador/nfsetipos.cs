// Replaces the integrator's library nfsetipos (the ABRASF request types, read from XML in the namespace http://www.abrasf.org.br/nfse.xsd) so that the plug-in builds and runs here.
using System;
using System.Xml.Serialization;

namespace nfsetipos
{
    public class BeltaroEnviarLoteRpsEnvio
    {
        public tcCredenciais Credenciais;
        public EnviarLoteRpsEnvio EnviarLoteRpsEnvio;
        public tcComplementoLote ComplementoLote;
        [XmlElement("ComplementoRps")]
        public tcComplementoRps[] ComplementoRps;
    }

    public class BeltaroConsultarLoteRpsEnvio
    {
        public tcCredenciais Credenciais;
        public ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio;
    }

    public class BeltaroConsultarNfseRpsEnvio
    {
        public tcCredenciais Credenciais;
        public ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio;
    }

    public class BeltaroConsultarNfseEnvio
    {
        public tcCredenciais Credenciais;
        public ConsultarNfseFaixaEnvio ConsultarNfseFaixaEnvio;
    }

    public class BeltaroCancelarNfseEnvio
    {
    }

    public class tcCredenciais
    {
        public string Usuario;
        public string Senha;
    }

    public class tcComplementoLote
    {
        public tcDadosPrestador DadosPrestador;
    }

    public class tcComplementoRps
    {
        public tcIdentificacaoRps IdentificacaoRps;
        public string InscricaoEstadualTomador;
        public string NomePais;
        public string ISSDevido;
        public string BaseCalculo;
    }

    public class EnviarLoteRpsEnvio
    {
        public tcLoteRps LoteRps;
    }

    public class ConsultarLoteRpsEnvio
    {
        public tcIdentificacaoPrestador Prestador;
        public string Protocolo;
    }

    public class ConsultarNfseRpsEnvio
    {
        public tcIdentificacaoRps IdentificacaoRps;
        public tcIdentificacaoPrestador Prestador;
    }

    public class ConsultarNfseFaixaEnvio
    {
        public tcIdentificacaoPrestador Prestador;
        public tcFaixaNfse Faixa;
    }

    public class tcFaixaNfse
    {
        public string NumeroNfseInicial;
    }

    public class tcLoteRps
    {
        public tcCpfCnpj CpfCnpj;
        [XmlArrayItem("Rps")]
        public tcDeclaracaoPrestacaoServico[] ListaRps;
    }

    public class tcDeclaracaoPrestacaoServico
    {
        public tcInfDeclaracaoPrestacaoServico InfDeclaracaoPrestacaoServico;
    }

    public class tcInfDeclaracaoPrestacaoServico
    {
        public tcInfRps Rps;
        public tcDadosServico Servico;
        public tcDadosTomador Tomador;
        public sbyte OptanteSimplesNacional;
        public sbyte IncentivoFiscal;
    }

    public class tcInfRps
    {
        public tcIdentificacaoRps IdentificacaoRps;
        public DateTime DataEmissao;
    }

    public class tcIdentificacaoRps
    {
        public string Numero;
        public string Serie;
        public sbyte Tipo;
    }

    public class tcDadosServico
    {
        public tcValoresDeclaracaoServico Valores;
        public sbyte IssRetido;
        public string ItemListaServico;
        public string Discriminacao;
        public int CodigoMunicipio;
        public string CodigoPais;
        public sbyte ExigibilidadeISS;
    }

    public class tcValoresDeclaracaoServico
    {
        public decimal ValorServicos;
        public decimal ValorDeducoes;
        public decimal ValorPis;
        public decimal ValorCofins;
        public decimal ValorInss;
        public decimal ValorIr;
        public decimal ValorCsll;
        public decimal Aliquota;
    }

    public class tcDadosTomador
    {
        public tcIdentificacaoTomador IdentificacaoTomador;
        public string RazaoSocial;
        public tcEndereco Endereco;
        public tcContato Contato;
    }

    public class tcIdentificacaoTomador
    {
        public tcCpfCnpj CpfCnpj;
        public string InscricaoMunicipal;
    }

    public class tcDadosPrestador
    {
        public tcIdentificacaoPrestador IdentificacaoPrestador;
        public tcEndereco Endereco;
    }

    public class tcIdentificacaoPrestador
    {
        public tcCpfCnpj CpfCnpj;
        public string InscricaoMunicipal;
    }

    public class tcEndereco
    {
        public string Endereco;
        public string Numero;
        public string Complemento;
        public string Bairro;
        public int CodigoMunicipio;
        public string Uf;
        public string Cep;
    }

    public class tcContato
    {
        public string Email;
    }

    public class tcCpfCnpj
    {
        [XmlElement("Cnpj", typeof(string))]
        [XmlElement("Cpf", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item;
        [XmlIgnore]
        public ItemChoiceType ItemElementName;
    }

    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        Cnpj,
        Cpf,
    }
}
