using System;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PlayMsgCaps
    {
        
        private bool durationField;
        
        private bool durationFieldSpecified;
        
        private bool terminationParameterField;
        
        private bool terminationParameterFieldSpecified;
        
        private bool terminationDurationExceededField;
        
        private bool terminationDurationExceededFieldSpecified;
        
        private bool terminationDTMFDigitDetectedField;
        
        private bool terminationDTMFDigitDetectedFieldSpecified;
        
        private bool terminationEndOfSpeechDetectedField;
        
        private bool terminationEndOfSpeechDetectedFieldSpecified;
        
        private bool terminationSpeechField;
        
        private bool terminationSpeechFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        private bool multipleMsgsSimultaneouslyField;
        
        private bool multipleMsgsSimultaneouslyFieldSpecified;

        /// <remarks/>
        public bool duration
        {
            get
            {
                return this.durationField;
            }
            set
            {
                this.durationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSpecified
        {
            get
            {
                return this.durationFieldSpecified;
            }
            set
            {
                this.durationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool terminationParameter
        {
            get
            {
                return this.terminationParameterField;
            }
            set
            {
                this.terminationParameterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationParameterSpecified
        {
            get
            {
                return this.terminationParameterFieldSpecified;
            }
            set
            {
                this.terminationParameterFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool terminationDurationExceeded
        {
            get
            {
                return this.terminationDurationExceededField;
            }
            set
            {
                this.terminationDurationExceededField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationDurationExceededSpecified
        {
            get
            {
                return this.terminationDurationExceededFieldSpecified;
            }
            set
            {
                this.terminationDurationExceededFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool terminationDTMFDigitDetected
        {
            get
            {
                return this.terminationDTMFDigitDetectedField;
            }
            set
            {
                this.terminationDTMFDigitDetectedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationDTMFDigitDetectedSpecified
        {
            get
            {
                return this.terminationDTMFDigitDetectedFieldSpecified;
            }
            set
            {
                this.terminationDTMFDigitDetectedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool terminationEndOfSpeechDetected
        {
            get
            {
                return this.terminationEndOfSpeechDetectedField;
            }
            set
            {
                this.terminationEndOfSpeechDetectedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationEndOfSpeechDetectedSpecified
        {
            get
            {
                return this.terminationEndOfSpeechDetectedFieldSpecified;
            }
            set
            {
                this.terminationEndOfSpeechDetectedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool terminationSpeech
        {
            get
            {
                return this.terminationSpeechField;
            }
            set
            {
                this.terminationSpeechField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationSpeechSpecified
        {
            get
            {
                return this.terminationSpeechFieldSpecified;
            }
            set
            {
                this.terminationSpeechFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateDataInAck
        {
            get
            {
                return this.privateDataInAckField;
            }
            set
            {
                this.privateDataInAckField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified
        {
            get
            {
                return this.privateDataInAckFieldSpecified;
            }
            set
            {
                this.privateDataInAckFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool multipleMsgsSimultaneously
        {
            get
            {
                return this.multipleMsgsSimultaneouslyField;
            }
            set
            {
                this.multipleMsgsSimultaneouslyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multipleMsgsSimultaneouslySpecified
        {
            get
            {
                return this.multipleMsgsSimultaneouslyFieldSpecified;
            }
            set
            {
                this.multipleMsgsSimultaneouslyFieldSpecified = value;
            }
        }
    }
}
