namespace nfse_garvinia
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
    [System.Xml.Serialization.XmlRootAttribute("espelhoNFSe", Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0", IsNullable=false)]
    public class tcEspelhoNFSe {
        private tcNFSe nFSeField;
        
        private string nFSeHashField;
        
        private System.DateTime dataHoraConsultaField;
        
        private string versaoSchemaField;
        
        public tcEspelhoNFSe() {
            this.versaoSchemaField = "1.0";
        }
        
        public tcNFSe NFSe {
            get {
                return this.nFSeField;
            }
            set {
                this.nFSeField = value;
            }
        }
        
        public string NFSeHash {
            get {
                return this.nFSeHashField;
            }
            set {
                this.nFSeHashField = value;
            }
        }
        
        public System.DateTime dataHoraConsulta {
            get {
                return this.dataHoraConsultaField;
            }
            set {
                this.dataHoraConsultaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("1.0")]
        public string VersaoSchema {
            get {
                return this.versaoSchemaField;
            }
            set {
                this.versaoSchemaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
    public class tcNFSe {
        
        private tcIdentificacaoNFSe identificacaoNFSeField;
        
        private tcSubstituicaoNFSe substituicaoNFSeField;
        
        private tcDadosNFSe dadosNFSeField;
        
        private tcDemaisDados demaisDadosField;
        
        public tcIdentificacaoNFSe identificacaoNFSe {
            get {
                return this.identificacaoNFSeField;
            }
            set {
                this.identificacaoNFSeField = value;
            }
        }
        
        public tcSubstituicaoNFSe substituicaoNFSe {
            get {
                return this.substituicaoNFSeField;
            }
            set {
                this.substituicaoNFSeField = value;
            }
        }
        
        public tcDadosNFSe dadosNFSe {
            get {
                return this.dadosNFSeField;
            }
            set {
                this.dadosNFSeField = value;
            }
        }
        
        public tcDemaisDados demaisDados {
            get {
                return this.demaisDadosField;
            }
            set {
                this.demaisDadosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
    public class tcIdentificacaoNFSe {
        
        private long numeroField;
        
        private string codigoVerificacaoField;
        
        private string linkImpressaoField;
        
        private System.DateTime dataEmissaoField;
        
        private string mesCompetenciaField;
        
        private string anoCompetenciaField;
        
        private string statusNFSeField;
        
        public long numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        public string codigoVerificacao {
            get {
                return this.codigoVerificacaoField;
            }
            set {
                this.codigoVerificacaoField = value;
            }
        }
        
        public string linkImpressao {
            get {
                return this.linkImpressaoField;
            }
            set {
                this.linkImpressaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dataEmissao {
            get {
                return this.dataEmissaoField;
            }
            set {
                this.dataEmissaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string mesCompetencia {
            get {
                return this.mesCompetenciaField;
            }
            set {
                this.mesCompetenciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string anoCompetencia {
            get {
                return this.anoCompetenciaField;
            }
            set {
                this.anoCompetenciaField = value;
            }
        }
        
        public string statusNFSe {
            get {
                return this.statusNFSeField;
            }
            set {
                this.statusNFSeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
    public class tcDemaisDados {
        
        private string codigoObraField;
        
        private string aRTField;
        
        private bool optanteSimplesNacionalField;
        
        private bool incentivoFiscalField;
        
        private string servicoISSField;
        
        private string servicoDiscriminacaoField;
        
        private decimal servicoValorField;
        
        private string tipoDeducaoField;
        
        private decimal valorDeducaoField;
        
        private bool valorDeducaoFieldSpecified;
        
        private decimal valorBaseCalculoField;
        
        private decimal aliquotaField;
        
        private decimal valorISSField;
        
        private bool valorISSFieldSpecified;
        
        private decimal valorIRField;
        
        private bool valorIRFieldSpecified;
        
        private decimal valorPISField;
        
        private bool valorPISFieldSpecified;
        
        private decimal valorCOFINSField;
        
        private bool valorCOFINSFieldSpecified;
        
        private decimal valorCSLLField;
        
        private bool valorCSLLFieldSpecified;
        
        private decimal valorINSSField;
        
        private bool valorINSSFieldSpecified;
        
        private bool iSSRetidoField;
        
        private decimal valorLiquidoNFSeField;
        
        private string municipioPrestacaoField;
        
        private string iSSDevidoField;
        
        private string paisPrestacaoField;
        
        private string municipioIncidenciaField;
        
        private string outrasInformacoesField;
        
        private string municipioOrgaoGeradorField;
        
        private string uFOrgaoGeradorField;
        
        public string codigoObra {
            get {
                return this.codigoObraField;
            }
            set {
                this.codigoObraField = value;
            }
        }
        
        public string ART {
            get {
                return this.aRTField;
            }
            set {
                this.aRTField = value;
            }
        }
        
        public bool optanteSimplesNacional {
            get {
                return this.optanteSimplesNacionalField;
            }
            set {
                this.optanteSimplesNacionalField = value;
            }
        }
        
        public bool incentivoFiscal {
            get {
                return this.incentivoFiscalField;
            }
            set {
                this.incentivoFiscalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string servicoISS {
            get {
                return this.servicoISSField;
            }
            set {
                this.servicoISSField = value;
            }
        }
        
        public string servicoDiscriminacao {
            get {
                return this.servicoDiscriminacaoField;
            }
            set {
                this.servicoDiscriminacaoField = value;
            }
        }
        
        public decimal servicoValor {
            get {
                return this.servicoValorField;
            }
            set {
                this.servicoValorField = value;
            }
        }
        
        public string tipoDeducao {
            get {
                return this.tipoDeducaoField;
            }
            set {
                this.tipoDeducaoField = value;
            }
        }
        
        public decimal valorDeducao {
            get {
                return this.valorDeducaoField;
            }
            set {
                this.valorDeducaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorDeducaoSpecified {
            get {
                return this.valorDeducaoFieldSpecified;
            }
            set {
                this.valorDeducaoFieldSpecified = value;
            }
        }
        
        public decimal valorBaseCalculo {
            get {
                return this.valorBaseCalculoField;
            }
            set {
                this.valorBaseCalculoField = value;
            }
        }
        
        public decimal aliquota {
            get {
                return this.aliquotaField;
            }
            set {
                this.aliquotaField = value;
            }
        }
        
        public decimal valorISS {
            get {
                return this.valorISSField;
            }
            set {
                this.valorISSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorISSSpecified {
            get {
                return this.valorISSFieldSpecified;
            }
            set {
                this.valorISSFieldSpecified = value;
            }
        }
        
        public decimal valorIR {
            get {
                return this.valorIRField;
            }
            set {
                this.valorIRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorIRSpecified {
            get {
                return this.valorIRFieldSpecified;
            }
            set {
                this.valorIRFieldSpecified = value;
            }
        }
        
        public decimal valorPIS {
            get {
                return this.valorPISField;
            }
            set {
                this.valorPISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorPISSpecified {
            get {
                return this.valorPISFieldSpecified;
            }
            set {
                this.valorPISFieldSpecified = value;
            }
        }
        
        public decimal valorCOFINS {
            get {
                return this.valorCOFINSField;
            }
            set {
                this.valorCOFINSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorCOFINSSpecified {
            get {
                return this.valorCOFINSFieldSpecified;
            }
            set {
                this.valorCOFINSFieldSpecified = value;
            }
        }
        
        public decimal valorCSLL {
            get {
                return this.valorCSLLField;
            }
            set {
                this.valorCSLLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorCSLLSpecified {
            get {
                return this.valorCSLLFieldSpecified;
            }
            set {
                this.valorCSLLFieldSpecified = value;
            }
        }
        
        public decimal valorINSS {
            get {
                return this.valorINSSField;
            }
            set {
                this.valorINSSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valorINSSSpecified {
            get {
                return this.valorINSSFieldSpecified;
            }
            set {
                this.valorINSSFieldSpecified = value;
            }
        }
        
        public bool ISSRetido {
            get {
                return this.iSSRetidoField;
            }
            set {
                this.iSSRetidoField = value;
            }
        }
        
        public decimal valorLiquidoNFSe {
            get {
                return this.valorLiquidoNFSeField;
            }
            set {
                this.valorLiquidoNFSeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string municipioPrestacao {
            get {
                return this.municipioPrestacaoField;
            }
            set {
                this.municipioPrestacaoField = value;
            }
        }
        
        public string ISSDevido {
            get {
                return this.iSSDevidoField;
            }
            set {
                this.iSSDevidoField = value;
            }
        }
        
        public string paisPrestacao {
            get {
                return this.paisPrestacaoField;
            }
            set {
                this.paisPrestacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string municipioIncidencia {
            get {
                return this.municipioIncidenciaField;
            }
            set {
                this.municipioIncidenciaField = value;
            }
        }
        
        public string outrasInformacoes {
            get {
                return this.outrasInformacoesField;
            }
            set {
                this.outrasInformacoesField = value;
            }
        }
        
        public string municipioOrgaoGerador {
            get {
                return this.municipioOrgaoGeradorField;
            }
            set {
                this.municipioOrgaoGeradorField = value;
            }
        }
        
        public string UFOrgaoGerador {
            get {
                return this.uFOrgaoGeradorField;
            }
            set {
                this.uFOrgaoGeradorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
    public class tcRPS {
        
        private long rPSnumeroField;
        
        private bool rPSnumeroFieldSpecified;
        
        private System.DateTime rPSDataEmissaoField;
        
        private bool rPSDataEmissaoFieldSpecified;
        
        public long RPSnumero {
            get {
                return this.rPSnumeroField;
            }
            set {
                this.rPSnumeroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RPSnumeroSpecified {
            get {
                return this.rPSnumeroFieldSpecified;
            }
            set {
                this.rPSnumeroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime RPSDataEmissao {
            get {
                return this.rPSDataEmissaoField;
            }
            set {
                this.rPSDataEmissaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RPSDataEmissaoSpecified {
            get {
                return this.rPSDataEmissaoFieldSpecified;
            }
            set {
                this.rPSDataEmissaoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
    public class tcDadosTomador {
        
        private tcDadosTomadorTipoTomador tipoTomadorField;
        
        private string tomadorCPFCNPJField;
        
        private string tomadorInscricaoEstadualField;
        
        private string tomadorCMCField;
        
        private string tomadorRazaoSocialField;
        
        private string tomadorLogradouroField;
        
        private string tomadorNumeroField;
        
        private string tomadorComplementoField;
        
        private string tomadorBairroField;
        
        private string tomadorCEPField;
        
        private string tomadorMunicipioField;
        
        private string tomadorUFField;
        
        private string tomadorEmailField;
        
        private string tomadorPaisField;
        
        public tcDadosTomadorTipoTomador tipoTomador {
            get {
                return this.tipoTomadorField;
            }
            set {
                this.tipoTomadorField = value;
            }
        }
        
        public string tomadorCPFCNPJ {
            get {
                return this.tomadorCPFCNPJField;
            }
            set {
                this.tomadorCPFCNPJField = value;
            }
        }
        
        public string tomadorInscricaoEstadual {
            get {
                return this.tomadorInscricaoEstadualField;
            }
            set {
                this.tomadorInscricaoEstadualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tomadorCMC {
            get {
                return this.tomadorCMCField;
            }
            set {
                this.tomadorCMCField = value;
            }
        }
        
        public string tomadorRazaoSocial {
            get {
                return this.tomadorRazaoSocialField;
            }
            set {
                this.tomadorRazaoSocialField = value;
            }
        }
        
        public string tomadorLogradouro {
            get {
                return this.tomadorLogradouroField;
            }
            set {
                this.tomadorLogradouroField = value;
            }
        }
        
        public string tomadorNumero {
            get {
                return this.tomadorNumeroField;
            }
            set {
                this.tomadorNumeroField = value;
            }
        }
        
        public string tomadorComplemento {
            get {
                return this.tomadorComplementoField;
            }
            set {
                this.tomadorComplementoField = value;
            }
        }
        
        public string tomadorBairro {
            get {
                return this.tomadorBairroField;
            }
            set {
                this.tomadorBairroField = value;
            }
        }
        
        public string tomadorCEP {
            get {
                return this.tomadorCEPField;
            }
            set {
                this.tomadorCEPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tomadorMunicipio {
            get {
                return this.tomadorMunicipioField;
            }
            set {
                this.tomadorMunicipioField = value;
            }
        }
        
        public string tomadorUF {
            get {
                return this.tomadorUFField;
            }
            set {
                this.tomadorUFField = value;
            }
        }
        
        public string tomadorEmail {
            get {
                return this.tomadorEmailField;
            }
            set {
                this.tomadorEmailField = value;
            }
        }
        
        public string tomadorPais {
            get {
                return this.tomadorPaisField;
            }
            set {
                this.tomadorPaisField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
    public class tcDadosPrestador {
        
        private string prestadorCMCField;
        
        private string prestadorCNPJField;
        
        private string prestadorRazaoSocialField;
        
        private string prestadorNomeFantasiaField;
        
        private string prestadorLogradouroField;
        
        private string prestadorNumeroField;
        
        private string prestadorComplementoField;
        
        private string prestadorBairroField;
        
        private string prestadorCEPField;
        
        private string prestadorMunicipioField;
        
        private string prestadorUFField;
        
        private string prestadorTelefoneField;
        
        private string prestadorEmailField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string prestadorCMC {
            get {
                return this.prestadorCMCField;
            }
            set {
                this.prestadorCMCField = value;
            }
        }
        
        public string prestadorCNPJ {
            get {
                return this.prestadorCNPJField;
            }
            set {
                this.prestadorCNPJField = value;
            }
        }
        
        public string prestadorRazaoSocial {
            get {
                return this.prestadorRazaoSocialField;
            }
            set {
                this.prestadorRazaoSocialField = value;
            }
        }
        
        public string prestadorNomeFantasia {
            get {
                return this.prestadorNomeFantasiaField;
            }
            set {
                this.prestadorNomeFantasiaField = value;
            }
        }
        
        public string prestadorLogradouro {
            get {
                return this.prestadorLogradouroField;
            }
            set {
                this.prestadorLogradouroField = value;
            }
        }
        
        public string prestadorNumero {
            get {
                return this.prestadorNumeroField;
            }
            set {
                this.prestadorNumeroField = value;
            }
        }
        
        public string prestadorComplemento {
            get {
                return this.prestadorComplementoField;
            }
            set {
                this.prestadorComplementoField = value;
            }
        }
        
        public string prestadorBairro {
            get {
                return this.prestadorBairroField;
            }
            set {
                this.prestadorBairroField = value;
            }
        }
        
        public string prestadorCEP {
            get {
                return this.prestadorCEPField;
            }
            set {
                this.prestadorCEPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string prestadorMunicipio {
            get {
                return this.prestadorMunicipioField;
            }
            set {
                this.prestadorMunicipioField = value;
            }
        }
        
        public string prestadorUF {
            get {
                return this.prestadorUFField;
            }
            set {
                this.prestadorUFField = value;
            }
        }
        
        public string prestadorTelefone {
            get {
                return this.prestadorTelefoneField;
            }
            set {
                this.prestadorTelefoneField = value;
            }
        }
        
        public string prestadorEmail {
            get {
                return this.prestadorEmailField;
            }
            set {
                this.prestadorEmailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
    public class tcDadosNFSe {
        
        private tcDadosPrestador dadosPrestadorField;
        
        private tcDadosTomador dadosTomadorField;
        
        private tcRPS rPSField;
        
        public tcDadosPrestador dadosPrestador {
            get {
                return this.dadosPrestadorField;
            }
            set {
                this.dadosPrestadorField = value;
            }
        }
        
        public tcDadosTomador dadosTomador {
            get {
                return this.dadosTomadorField;
            }
            set {
                this.dadosTomadorField = value;
            }
        }
        
        public tcRPS RPS {
            get {
                return this.rPSField;
            }
            set {
                this.rPSField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
    public class tcSubstituicaoNFSe {
        
        private long nFSeSubstitutaField;
        
        private bool nFSeSubstitutaFieldSpecified;
        
        private long nFSeSubstituidaField;
        
        private bool nFSeSubstituidaFieldSpecified;
        
        public long NFSeSubstituta {
            get {
                return this.nFSeSubstitutaField;
            }
            set {
                this.nFSeSubstitutaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NFSeSubstitutaSpecified {
            get {
                return this.nFSeSubstitutaFieldSpecified;
            }
            set {
                this.nFSeSubstitutaFieldSpecified = value;
            }
        }
        
        public long NFSeSubstituida {
            get {
                return this.nFSeSubstituidaField;
            }
            set {
                this.nFSeSubstituidaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NFSeSubstituidaSpecified {
            get {
                return this.nFSeSubstituidaFieldSpecified;
            }
            set {
                this.nFSeSubstituidaFieldSpecified = value;
            }
        }
    }
}
