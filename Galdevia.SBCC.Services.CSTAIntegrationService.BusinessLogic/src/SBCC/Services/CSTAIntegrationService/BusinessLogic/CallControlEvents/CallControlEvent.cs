using System;
using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents
{
    #region Enums

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [Serializable]
    [XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public enum LocalConnectionState {
    
    /// <remarks/>
    @null,
    
    /// <remarks/>
    initiated,
    
    /// <remarks/>
    alerting,
    
    /// <remarks/>
    connected,
    
    /// <remarks/>
    hold,
    
    /// <remarks/>
    queued,
    
    /// <remarks/>
    fail,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [Serializable]
    [XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public enum MediaClassComponents {
    
    /// <remarks/>
    voice,
    
    /// <remarks/>
    data,
    
    /// <remarks/>
    image,
    
    /// <remarks/>
    audio,
    
    /// <remarks/>
    other,
    
    /// <remarks/>
    notKnown,

    /// <remarks/>
    chat,

    /// <remarks/>
    email,

    /// <remarks/>
    message,

    /// <remarks/>
    im,

    /// <remarks/>
    sms,

    /// <remarks/>
    mms,
    

    }

/// <remarks/>
[GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[Serializable]
[XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum bitRateEnum {
    
    /// <remarks/>
    constant,
    
    /// <remarks/>
    variable,
    
}

/// <remarks/>
[GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[Serializable]
[XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum currencyMultiplierEnum {
    
    /// <remarks/>
    oneThousandth,
    
    /// <remarks/>
    oneHundredth,
    
    /// <remarks/>
    oneTenth,
    
    /// <remarks/>
    one,
    
    /// <remarks/>
    ten,
    
    /// <remarks/>
    hundred,
    
    /// <remarks/>
    thousand,
}

/// <remarks/>
[GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[Serializable]
[XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum flowDirectionEnum {
    
    /// <remarks/>
    transmit,
    
    /// <remarks/>
    receive,
    
    /// <remarks/>
    transmitAndReceive,
    
    /// <remarks/>
    none,
}

/// <remarks/>
[GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[Serializable]
[XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum networkTypeEnum {
    
    /// <remarks/>
    iSDNPublic,
    
    /// <remarks/>
    nonISDNPublic,
    
    /// <remarks/>
    iSDNPrivate,
    
    /// <remarks/>
    nonISDNPrivate,
    
    /// <remarks/>
    other,
}

/// <remarks/>
[GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[Serializable]
[XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum progressDescriptionEnum {
    
    /// <remarks/>
    iSDNProgressDesc,
    
    /// <remarks/>
    qSIGProgressDesc,
    
    /// <remarks/>
    other,
}

/// <remarks/>
[GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[Serializable]
[XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum progressLocationEnum {
    
    /// <remarks/>
    user,
    
    /// <remarks/>
    privateNetServingLocal,
    
    /// <remarks/>
    publicNetServingLocal,
    
    /// <remarks/>
    transitNetwork,
    
    /// <remarks/>
    publicNetServingRemote,
    
    /// <remarks/>
    privateNetServingRemote,
    
    /// <remarks/>
    localInterface,
    
    /// <remarks/>
    internationalNetwork,
    
    /// <remarks/>
    networkBeyondInterwk,
    
    /// <remarks/>
    other,
}

/// <remarks/>
[GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[Serializable]
[XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum switchingSubDomainCCIETypeEnum {
    
    /// <remarks/>
    isdn,
    
    /// <remarks/>
    atm,
    
    /// <remarks/>
    isoEthernet,
    
    /// <remarks/>
    rsvp,
    
    /// <remarks/>
    other,
}

/// <remarks/>
[GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[Serializable]
[XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum typeOfChargingInfoEnum {
    
    /// <remarks/>
    subTotal,
    
    /// <remarks/>
    total,
}

/// <remarks/>
[GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[Serializable]
[XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum typeOfNumberEnum {
    
    /// <remarks/>
    dialingNumber,
    
    /// <remarks/>
    deviceNumber,
    
    /// <remarks/>
    implicitPublic,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPublic:unknown")]
    explicitPublicunknown,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPublic:international")]
    explicitPublicinternational,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPublic:national")]
    explicitPublicnational,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPublic:networkspecific")]
    explicitPublicnetworkspecific,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPublic:subscriber")]
    explicitPublicsubscriber,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPublic:abbreviated")]
    explicitPublicabbreviated,
    
    /// <remarks/>
    implicitPrivate,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPrivate:unknown")]
    explicitPrivateunknown,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPrivate:level3RegionalNumber")]
    explicitPrivatelevel3RegionalNumber,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPrivate:level2RegionalNumber")]
    explicitPrivatelevel2RegionalNumber,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPrivate:level1RegionalNumber")]
    explicitPrivatelevel1RegionalNumber,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPrivate:pTNSpecificNumber")]
    explicitPrivatepTNSpecificNumber,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPrivate:localNumber")]
    explicitPrivatelocalNumber,
    
    /// <remarks/>
    [XmlEnumAttribute("explicitPrivate:abbreviated")]
    explicitPrivateabbreviated,
    
    /// <remarks/>
    other,
    
    /// <remarks/>
    @dynamic,
}

    #endregion

    [GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [WebServiceBindingAttribute(Name="CallControlFeaturesEventsPort", Namespace="http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3")]
    [XmlIncludeAttribute(typeof(ExtendedDeviceID))]
    public interface ICallControlFeaturesEventsPortBinding {
        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Bridged-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTABridgedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] BridgedEvent BridgedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Call-Cleared-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
        void CSTACallClearedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] CallClearedEvent CallClearedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Conferenced-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTAConferencedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] ConferencedEvent ConferencedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Connection-Cleared-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
        void CSTAConnectionClearedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] ConnectionClearedEvent ConnectionClearedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Delivered-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
        void CSTADeliveredevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] DeliveredEvent DeliveredEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Digits-Dialed-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTADigitsDialedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] DigitsDialedEvent DigitsDialedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Diverted-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTADivertedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] DivertedEvent DivertedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Established-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
        void CSTAEstablishedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] EstablishedEvent EstablishedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Failed-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
        void CSTAFailedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] FailedEvent FailedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Held-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTAHeldevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] HeldEvent HeldEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Network-Capabilities-Changed-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTANetworkCapabilitiesChangedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] NetworkCapabilitiesChangedEvent NetworkCapabilitiesChangedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Network-Reached-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTANetworkReachedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] NetworkReachedEvent NetworkReachedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Offered-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTAOfferedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] OfferedEvent OfferedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Originated-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTAOriginatedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] OriginatedEvent OriginatedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Queued-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTAQueuedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] QueuedEvent QueuedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Retrieved-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTARetrievedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] RetrievedEvent RetrievedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Service-Initiated-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTAServiceInitiatedevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] ServiceInitiatedEvent ServiceInitiatedEvent);

        /// <remarks/>
        [WebMethodAttribute()]
        [SoapDocumentMethodAttribute("CSTA-Transferred-event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        void CSTATransferredevent([XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] TransferedEvent TransferedEvent);
    }
}
