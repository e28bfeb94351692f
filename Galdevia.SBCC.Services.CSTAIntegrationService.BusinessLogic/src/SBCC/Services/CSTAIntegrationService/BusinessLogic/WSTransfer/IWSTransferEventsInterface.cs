namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.WSTransfer {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ResourcePort", Namespace="http://schemas.xmlsoap.org/ws/2004/09/transfer")]
    public interface IWSTransferEventsInterface {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.xmlsoap.org/ws/2004/09/transfer/Get", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void Get();
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.xmlsoap.org/ws/2004/09/transfer/Put", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void Put(System.Xml.XmlElement AnyXmlType);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.xmlsoap.org/ws/2004/09/transfer/Delete", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void Delete();
    }
}
