using System;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallLogEvents
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calllog.common.galdevia.com/")]
    public enum callLogEventType {
        
        /// <remarks/>
        Added,
        
        /// <remarks/>
        Changed,
        
        /// <remarks/>
        Deleted,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calllog.common.galdevia.com/")]
    public enum callType {
        
        /// <remarks/>
        Incoming,
        
        /// <remarks/>
        Outgoing,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Missed-Lost")]
        MissedLost,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Missed-Coverage")]
        MissedCoverage,
        
        /// <remarks/>
        Group,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://calllog.common.galdevia.com/")]
    public enum logEntryState {
        
        /// <remarks/>
        Normal,
        
        /// <remarks/>
        Acknowledged,
    }
}
