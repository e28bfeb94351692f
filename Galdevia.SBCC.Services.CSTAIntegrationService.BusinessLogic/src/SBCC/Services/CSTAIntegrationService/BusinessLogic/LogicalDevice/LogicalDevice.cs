using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDevice
{
    #region Enums

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [Serializable]
    [XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public enum AgentState {

        agentNotReady,

        agentNull,

        agentReady,

        agentBusy,

        agentWorkingAfterCall,
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [Serializable]
    [XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public enum AgentStateCondition {

        forcedPause,

        other,
    }

    #endregion
}
