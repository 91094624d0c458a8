/*
 * Issues service invoices and queries them through a SOAP 1.1 service over HTTP, and defines the
 * XML-serializable types that make up each request and reply. SchemaWSServicePortService inherits
 * from SoapHttpClientProtocol, so each operation hands its request to Invoke or BeginInvoke, which
 * serializes it with XmlSerializer into a bare document-literal body, posts it to Url and
 * deserializes the reply into the declared type. A generation request nests RPS, provider, taker
 * and other data; replies carry invoice mirrors or return messages. Enums travel as the digit
 * strings in their XmlEnum attributes. Inside proxy_garvinia, tcDadosTomadorTipoTomador resolves
 * to that namespace's own enum before using directives are searched, so the same-named
 * nfse_garvinia enum never clashes.
 */
using nfse_garvinia;
using proxy_garvinia;
using System;

namespace proxy_garvinia
{
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Web.Services.WebServiceBindingAttribute(Name="SchemaWSServicePortSoap11", Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class SchemaWSServicePortService : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		/// <remarks/>
		public SchemaWSServicePortService() {
			// Every new instance starts with this HTTPS endpoint, and Invoke and BeginInvoke post
			// to whatever Url holds at call time. To reach a different server, assign Url after
			// construction and before the first call. Other properties inherited from
			// SoapHttpClientProtocol, such as Timeout or ClientCertificates, are left at their
			// defaults here and can be set the same way.
			this.Url = "https://nfse.garvinia.pr.gov.br:8443/enfe-ws/schemas/schema-ws-service";
		}
		
		/// <remarks/>
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("GeracaoNFSeResponse", Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
		public GeracaoNFSeResponse GeracaoNFSe([global::System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")] GeracaoNFSeRequest GeracaoNFSeRequest) {
			// The string passed to Invoke must equal this C# method's name. The base class uses it
			// to look up the method's SOAP attributes by reflection, and a mismatch fails at run
			// time, not at compile time. With ParameterStyle Bare, the request object itself
			// becomes the SOAP body element, named after the parameter in the service namespace,
			// and is not wrapped in an operation element. The empty string in SoapDocumentMethod
			// sends an empty SOAPAction header. A SOAP fault from the server surfaces here as a
			// SoapException, and a transport failure as a WebException.
			object[] results = this.Invoke("GeracaoNFSe", new object[] {
						GeracaoNFSeRequest});
			// Index 0 holds the deserialized return value; any out or ref parameters would follow
			// it, and this method has none. XmlSerializer leaves a list null when its wrapper
			// element is absent from the reply, so callers should test both ListaDadosNFSeInfo and
			// ListaMensagemRetorno for null before reading. For example, a rejected request may
			// fill only the message list, leaving the invoice list null.
			return ((GeracaoNFSeResponse)(results[0]));
		}
		
		/// <remarks/>
		public System.IAsyncResult BeginGeracaoNFSe(GeracaoNFSeRequest GeracaoNFSeRequest, System.AsyncCallback callback, object asyncState) {
			// The name passed is "GeracaoNFSe", not this method's own name, so the asynchronous
			// call reuses the SOAP metadata on the synchronous method and produces the same
			// message. The call returns at once. When the exchange completes, callback is invoked
			// with the same IAsyncResult, whose AsyncState is the asyncState given here. Each
			// Begin call must be matched by exactly one EndGeracaoNFSe with that IAsyncResult to
			// get the result or the error.
			return this.BeginInvoke("GeracaoNFSe", new object[] {
						GeracaoNFSeRequest}, callback, asyncState);
		}
		
		/// <remarks/>
		public GeracaoNFSeResponse EndGeracaoNFSe(System.IAsyncResult asyncResult) {
			// EndInvoke blocks until the exchange begun by BeginGeracaoNFSe finishes. Any SOAP
			// fault or transport error from that exchange is thrown here, not from the Begin call.
			// The IAsyncResult must come from BeginGeracaoNFSe. One from BeginConsultarNFSe would
			// deserialize a ConsultarNFSeResponse, and the cast on the next line would then throw
			// InvalidCastException.
			object[] results = this.EndInvoke(asyncResult);
			// The same null checks on the two response lists apply here as for the synchronous
			// GeracaoNFSe result.
			return ((GeracaoNFSeResponse)(results[0]));
		}
		
		/// <remarks/>
		[global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: global::System.Xml.Serialization.XmlElementAttribute("ConsultarNFSeResponse", Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
		public ConsultarNFSeResponse ConsultarNFSe([global::System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")] ConsultarNFSeRequest ConsultarNFSeRequest) {
			// ConsultarNFSeRequest.Item is chosen by its runtime type. A FaixaNumero is written as
			// a faixaNumero element, and a string as a servicosTomados element typed as an XML
			// integer. Any other type makes serialization fail before anything is sent, and a null
			// Item writes neither element. faixaData and dadosPrestador are serialized alongside,
			// whichever choice Item takes. As with GeracaoNFSe, the string "ConsultarNFSe" must
			// match this method's name for the reflection lookup to succeed.
			object[] results = this.Invoke("ConsultarNFSe", new object[] {
						ConsultarNFSeRequest});
			// Unlike GeracaoNFSeResponse, which has two separate lists, this reply has a single
			// Item. XmlSerializer fills it with a ListaDadosNFSeInfo or a ListaMensagemRetorno,
			// depending on which element the server returned. Callers must type-test Item (for
			// example with "as ListaMensagemRetorno") rather than cast blindly, and must allow for
			// null when neither element is present.
			return ((ConsultarNFSeResponse)(results[0]));
		}
		
		/// <remarks/>
		public System.IAsyncResult BeginConsultarNFSe(ConsultarNFSeRequest ConsultarNFSeRequest, System.AsyncCallback callback, object asyncState) {
			// This starts the same message as ConsultarNFSe without blocking, because it reuses
			// that method's metadata through the operation name. callback and asyncState behave as
			// in BeginGeracaoNFSe. The returned IAsyncResult must be passed to EndConsultarNFSe
			// exactly once to collect the outcome.
			return this.BeginInvoke("ConsultarNFSe", new object[] {
						ConsultarNFSeRequest}, callback, asyncState);
		}
		
		/// <remarks/>
		public ConsultarNFSeResponse EndConsultarNFSe(System.IAsyncResult asyncResult) {
			// This blocks until the exchange begun by BeginConsultarNFSe completes, and rethrows
			// any fault or transport error from it. Passing an IAsyncResult from BeginGeracaoNFSe
			// instead would make the cast on the next line throw InvalidCastException.
			object[] results = this.EndInvoke(asyncResult);
			// The returned Item needs the same type test as in ConsultarNFSe. Inside each returned
			// invoice mirror, value fields paired with a Specified flag (such as valorISS,
			// valorDeducao, RPSnumero and NFSeSubstituta) hold 0 when their element was absent,
			// with the flag left false. Read the flag before trusting the value: a false
			// valorISSSpecified means the reply carried no ISS value, not an ISS value of zero.
			// The date-typed fields carry no time of day, while dataHoraConsulta keeps the full
			// timestamp.
			return ((ConsultarNFSeResponse)(results[0]));
		}
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class GeracaoNFSeRequest {
  
		/// <remarks/>
		public DeclaracaoPrestacaoServicoInfo declaracaoPrestacaoServico;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class DeclaracaoPrestacaoServicoInfo {
		
		/// <remarks/>
		public RPSInfo RPS;
		
		/// <remarks/>
		public DadosPrestadorInfo dadosPrestador;
		
		/// <remarks/>
		public DadosTomadorInfo dadosTomador;
		
		/// <remarks/>
		public DemaisDadosInfo demaisDados;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class RPSInfo {
		
		/// <remarks/>
		public long RPSNumero;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime RPSDataEmissao;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class DemaisDadosInfo {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string servicoISS;
		
		/// <remarks/>
		public string codigoObra;
		
		/// <remarks/>
		public string ART;
		
		/// <remarks/>
		public bool incentivoFiscal;
		
		/// <remarks/>
		public bool optanteSimplesNacional;
		
		/// <remarks/>
		public decimal aliquota;
		
		/// <remarks/>
		public DemaisDadosInfoISSDevido ISSDevido;
		
		/// <remarks/>
		public string paisPrestacao;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string municipioPrestacao;
		
		/// <remarks/>
		public decimal servicoValor;
		
		/// <remarks/>
		public decimal valorBaseCalculo;
		
		/// <remarks/>
		public DemaisDadosInfoTipoDeducao tipoDeducao;
		
		/// <remarks/>
		public decimal valorDeducao;
		
		/// <remarks/>
		public decimal valorIR;
		
		/// <remarks/>
		public decimal valorPIS;
		
		/// <remarks/>
		public decimal valorCOFINS;
		
		/// <remarks/>
		public decimal valorCSLL;
		
		/// <remarks/>
		public decimal valorINSS;
		
		/// <remarks/>
		public string servicoDiscriminacao;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public enum DemaisDadosInfoISSDevido {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("1")]
		Item1,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("2")]
		Item2,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("3")]
		Item3,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("4")]
		Item4,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("5")]
		Item5,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("6")]
		Item6,
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public enum DemaisDadosInfoTipoDeducao {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("1")]
		Item1,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("2")]
		Item2,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("3")]
		Item3,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("4")]
		Item4,
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class DadosTomadorInfo {
     
		
		/// <remarks/>
		public DadosTomadorInfoTipoTomador tipoTomador;
		
		/// <remarks/>
		public string tomadorCPFCNPJ;
		
		/// <remarks/>
		public string tomadorInscricaoEstadual;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string tomadorCMC;
		
		/// <remarks/>
		public string tomadorRazaoSocial;
		
		/// <remarks/>
		public string tomadorLogradouro;
		
		/// <remarks/>
		public string tomadorNumero;
		
		/// <remarks/>
		public string tomadorComplemento;
		
		/// <remarks/>
		public string tomadorBairro;
		
		/// <remarks/>
		public string tomadorCEP;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string tomadorMunicipio;
		
		/// <remarks/>
		public string tomadorUF;
		
		/// <remarks/>
		public string tomadorEmail;
		
		/// <remarks/>
		public string tomadorPais;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public enum DadosTomadorInfoTipoTomador {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("1")]
		Item1,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("2")]
		Item2,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("3")]
		Item3,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("4")]
		Item4,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("5")]
		Item5,
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class DadosPrestadorInfo {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string prestadorCMC;
	}
	
	 /// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class GeracaoNFSeResponse {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlArrayItemAttribute("DadosNFSe", IsNullable=false)]
		public DadosNFSeInfo[] ListaDadosNFSeInfo;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlArrayItemAttribute("MensagemRetorno", IsNullable=false)]
		public MensagemRetorno[] ListaMensagemRetorno;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class ListaDadosNFSeInfo {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute("DadosNFSe")]
		public DadosNFSeInfo[] DadosNFSe;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class DadosNFSeInfo {
		
		/// <remarks/>
		public tcEspelhoNFSe EspelhoXML;
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class tcEspelhoNFSe {
		
		/// <remarks/>
		public tcNFSe NFSe;
		
		/// <remarks/>
		public string NFSeHash;
		
		/// <remarks/>
		public System.DateTime dataHoraConsulta;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlAttributeAttribute()]
		[global::System.ComponentModel.DefaultValueAttribute("1.0")]
		public string VersaoSchema;
		
		/// <remarks/>
		public tcEspelhoNFSe() {
			// The constructor value and the DefaultValue attribute both hold "1.0", which gives
			// two effects. When serializing, XmlSerializer omits the VersaoSchema attribute while
			// the field still equals "1.0" and writes it only for other values. When deserializing
			// a mirror that lacks the attribute, the object built through this parameterless
			// constructor keeps "1.0" rather than null. If either of the two values is changed
			// alone, they no longer agree, and a round trip can silently change the version read
			// back.
			this.VersaoSchema = "1.0";
		}
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class tcNFSe {
		
		/// <remarks/>
		public tcIdentificacaoNFSe identificacaoNFSe;
		
		/// <remarks/>
		public tcSubstituicaoNFSe substituicaoNFSe;
		
		/// <remarks/>
		public tcDadosNFSe dadosNFSe;
		
		/// <remarks/>
		public tcDemaisDados demaisDados;
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class tcIdentificacaoNFSe {
		
		/// <remarks/>
		public long numero;
		
		/// <remarks/>
		public string codigoVerificacao;
		
		/// <remarks/>
		public string linkImpressao;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime dataEmissao;
		
		/// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string mesCompetencia;

		/// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string anoCompetencia;
		
		/// <remarks/>
		public string statusNFSe;
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class tcSubstituicaoNFSe {
		
		/// <remarks/>
		public long NFSeSubstituta;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NFSeSubstitutaSpecified;
		
		/// <remarks/>
		public long NFSeSubstituida;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NFSeSubstituidaSpecified;
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class tcDadosNFSe {
		
		/// <remarks/>
		public tcDadosPrestador dadosPrestador;
		
		/// <remarks/>
		public tcDadosTomador dadosTomador;
		
		/// <remarks/>
		public tcRPS RPS;
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class tcRPS {
		
		/// <remarks/>
		public long RPSnumero;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RPSnumeroSpecified;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime RPSDataEmissao;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RPSDataEmissaoSpecified;
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class tcDemaisDados {
		
		/// <remarks/>
		public string codigoObra;
		
		/// <remarks/>
		public string ART;
		
		/// <remarks/>
		public bool optanteSimplesNacional;
		
		/// <remarks/>
		public bool incentivoFiscal;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string servicoISS;
		
		/// <remarks/>
		public string servicoDiscriminacao;
		
		/// <remarks/>
		public decimal servicoValor;
		
		/// <remarks/>
		public string tipoDeducao;
		
		/// <remarks/>
		public decimal valorDeducao;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool valorDeducaoSpecified;
		
		/// <remarks/>
		public decimal valorBaseCalculo;
		
		/// <remarks/>
		public decimal aliquota;
		
		/// <remarks/>
		public decimal valorISS;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool valorISSSpecified;
		
		/// <remarks/>
		public decimal valorIR;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool valorIRSpecified;
		
		/// <remarks/>
		public decimal valorPIS;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool valorPISSpecified;
		
		/// <remarks/>
		public decimal valorCOFINS;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool valorCOFINSSpecified;
		
		/// <remarks/>
		public decimal valorCSLL;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool valorCSLLSpecified;
		
		/// <remarks/>
		public decimal valorINSS;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool valorINSSSpecified;
		
		/// <remarks/>
		public bool ISSRetido;
		
		/// <remarks/>
		public decimal valorLiquidoNFSe;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string municipioPrestacao;
		
		/// <remarks/>
		public string ISSDevido;
		
		/// <remarks/>
		public string paisPrestacao;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string municipioIncidencia;
		
		/// <remarks/>
		public string outrasInformacoes;
		
		/// <remarks/>
		public string municipioOrgaoGerador;
		
		/// <remarks/>
		public string UFOrgaoGerador;
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class tcDadosPrestador {
         
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string prestadorCMC;
		
		/// <remarks/>
		public string prestadorCNPJ;
		
		/// <remarks/>
		public string prestadorRazaoSocial;
		
		/// <remarks/>
		public string prestadorNomeFantasia;
		
		/// <remarks/>
		public string prestadorLogradouro;
		
		/// <remarks/>
		public string prestadorNumero;
		
		/// <remarks/>
		public string prestadorComplemento;
		
		/// <remarks/>
		public string prestadorBairro;
		
		/// <remarks/>
		public string prestadorCEP;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string prestadorMunicipio;
		
		/// <remarks/>
		public string prestadorUF;
		
		/// <remarks/>
		public string prestadorTelefone;
		
		/// <remarks/>
		public string prestadorEmail;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class tcDadosTomador {
        
		/// <remarks/>
		public tcDadosTomadorTipoTomador tipoTomador;
		
		/// <remarks/>
		public string tomadorCPFCNPJ;
		
		/// <remarks/>
		public string tomadorInscricaoEstadual;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string tomadorCMC;
		
		/// <remarks/>
		public string tomadorRazaoSocial;
		
		/// <remarks/>
		public string tomadorLogradouro;
		
		/// <remarks/>
		public string tomadorNumero;
		
		/// <remarks/>
		public string tomadorComplemento;
		
		/// <remarks/>
		public string tomadorBairro;
		
		/// <remarks/>
		public string tomadorCEP;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string tomadorMunicipio;
		
		/// <remarks/>
		public string tomadorUF;
		
		/// <remarks/>
		public string tomadorEmail;
		
		/// <remarks/>
		public string tomadorPais;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public enum tcDadosTomadorTipoTomador {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("1")]
		Item1,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("2")]
		Item2,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("3")]
		Item3,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("4")]
		Item4,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("5")]
		Item5,
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class ConsultarNFSeRequest {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute("faixaNumero", typeof(FaixaNumero))]
		[global::System.Xml.Serialization.XmlElementAttribute("servicosTomados", typeof(string), DataType="integer")]
		public object Item;
		
		/// <remarks/>
		public FaixaData faixaData;
		
		/// <remarks/>
		public DadosPrestadorInfo dadosPrestador;
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class FaixaNumero {
		
		/// <remarks/>
		public long numeroInicial;
		
		/// <remarks/>
		public long numeroFinal;
		
		/// <remarks/>
		public FaixaNumeroTipoFaixa tipoFaixa;
	}

	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public enum FaixaNumeroTipoFaixa {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("1")]
		Item1,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("2")]
		Item2,
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class FaixaData {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime dataInicial;
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime dataFinal;
		
		/// <remarks/>
		public FaixaDataTipoFaixa tipoFaixa;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public enum FaixaDataTipoFaixa {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("1")]
		Item1,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("2")]
		Item2,
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class ConsultarNFSeResponse {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute("ListaDadosNFSeInfo", typeof(ListaDadosNFSeInfo))]
		[global::System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(ListaMensagemRetorno))]
		public object Item;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class ListaMensagemRetorno {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
		public MensagemRetorno[] MensagemRetorno;
	}
	
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.4.1.9729-7196a277")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public class MensagemRetorno {
		
		/// <remarks/>
		public string Codigo;
		
		/// <remarks/>
		public string Mensagem;
		
		/// <remarks/>
		public string Correcao;
	}
}

namespace nfse_garvinia
{
	/// <remarks/>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garvinia.pr.gov.br.com/nfse-ws/xmlschema/v1_0")]
	public enum tcDadosTomadorTipoTomador {
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("1")]
		Item1,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("2")]
		Item2,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("3")]
		Item3,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("4")]
		Item4,
		
		/// <remarks/>
		[global::System.Xml.Serialization.XmlEnumAttribute("5")]
		Item5,
	}
}
