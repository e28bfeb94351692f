namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VoiceServList
    {
        
        private ActivateCaps activateField;
        
        private ClearCaps clearField;
        
        private DeactivateCaps deactivateField;
        
        private ConcatenateMsgCaps concatenateMsgField;
        
        private DeleteMsgCaps deleteMsgField;
        
        private QueueServiceCaps queueServiceField;
        
        private PlayMsgCaps playMsgField;
        
        private QueryVoiceAttribCaps queryVoiceAttribField;
        
        private RecordMsgCaps recordMsgField;
        
        private RepositionCaps repositionField;
        
        private ResumeCaps resumeField;
        
        private ReviewCaps reviewField;
        
        private StartCaps startField;
        
        private SetVoiceAttribCaps setVoiceAttribField;
        
        private StopCaps stopField;
        
        private SuspendCaps suspendField;
        
        private SynthesizeMsgCaps synthesizeMsgField;

        /// <remarks/>
        public ActivateCaps activate
        {
            get
            {
                return this.activateField;
            }
            set
            {
                this.activateField = value;
            }
        }

        /// <remarks/>
        public ClearCaps clear
        {
            get
            {
                return this.clearField;
            }
            set
            {
                this.clearField = value;
            }
        }

        /// <remarks/>
        public DeactivateCaps deactivate
        {
            get
            {
                return this.deactivateField;
            }
            set
            {
                this.deactivateField = value;
            }
        }

        /// <remarks/>
        public ConcatenateMsgCaps concatenateMsg
        {
            get
            {
                return this.concatenateMsgField;
            }
            set
            {
                this.concatenateMsgField = value;
            }
        }

        /// <remarks/>
        public DeleteMsgCaps deleteMsg
        {
            get
            {
                return this.deleteMsgField;
            }
            set
            {
                this.deleteMsgField = value;
            }
        }

        /// <remarks/>
        public QueueServiceCaps queueService
        {
            get
            {
                return this.queueServiceField;
            }
            set
            {
                this.queueServiceField = value;
            }
        }

        /// <remarks/>
        public PlayMsgCaps playMsg
        {
            get
            {
                return this.playMsgField;
            }
            set
            {
                this.playMsgField = value;
            }
        }

        /// <remarks/>
        public QueryVoiceAttribCaps queryVoiceAttrib
        {
            get
            {
                return this.queryVoiceAttribField;
            }
            set
            {
                this.queryVoiceAttribField = value;
            }
        }

        /// <remarks/>
        public RecordMsgCaps recordMsg
        {
            get
            {
                return this.recordMsgField;
            }
            set
            {
                this.recordMsgField = value;
            }
        }

        /// <remarks/>
        public RepositionCaps reposition
        {
            get
            {
                return this.repositionField;
            }
            set
            {
                this.repositionField = value;
            }
        }

        /// <remarks/>
        public ResumeCaps resume
        {
            get
            {
                return this.resumeField;
            }
            set
            {
                this.resumeField = value;
            }
        }

        /// <remarks/>
        public ReviewCaps review
        {
            get
            {
                return this.reviewField;
            }
            set
            {
                this.reviewField = value;
            }
        }

        /// <remarks/>
        public StartCaps start
        {
            get
            {
                return this.startField;
            }
            set
            {
                this.startField = value;
            }
        }

        /// <remarks/>
        public SetVoiceAttribCaps setVoiceAttrib
        {
            get
            {
                return this.setVoiceAttribField;
            }
            set
            {
                this.setVoiceAttribField = value;
            }
        }

        /// <remarks/>
        public StopCaps stop
        {
            get
            {
                return this.stopField;
            }
            set
            {
                this.stopField = value;
            }
        }

        /// <remarks/>
        public SuspendCaps suspend
        {
            get
            {
                return this.suspendField;
            }
            set
            {
                this.suspendField = value;
            }
        }

        /// <remarks/>
        public SynthesizeMsgCaps synthesizeMsg
        {
            get
            {
                return this.synthesizeMsgField;
            }
            set
            {
                this.synthesizeMsgField = value;
            }
        }
    }
}
