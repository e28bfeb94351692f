namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class LampModeCaps {
        
        private bool lampModeBrokenFlutterField;
        
        private bool lampModeBrokenFlutterFieldSpecified;
        
        private bool lampModeFlutterField;
        
        private bool lampModeFlutterFieldSpecified;
        
        private bool lampModeOffField;
        
        private bool lampModeOffFieldSpecified;
        
        private bool lampModeSteadyField;
        
        private bool lampModeSteadyFieldSpecified;
        
        private bool lampModeWinkField;
        
        private bool lampModeWinkFieldSpecified;
        
        private bool lampModeReservedField;
        
        private bool lampModeReservedFieldSpecified;
        
        private bool lampModeSf0Field;
        
        private bool lampModeSf0FieldSpecified;
        
        private bool lampModeSf1Field;
        
        private bool lampModeSf1FieldSpecified;
        
        private bool lampModeSf2Field;
        
        private bool lampModeSf2FieldSpecified;
        
        private bool lampModeSf3Field;
        
        private bool lampModeSf3FieldSpecified;
        
        private bool lampModeSf4Field;
        
        private bool lampModeSf4FieldSpecified;
        
        private bool lampModeSf5Field;
        
        private bool lampModeSf5FieldSpecified;
        
        private bool lampModeSf6Field;
        
        private bool lampModeSf6FieldSpecified;
        
        private bool lampModeSf7Field;
        
        private bool lampModeSf7FieldSpecified;
        
        private bool lampModeSf8Field;
        
        private bool lampModeSf8FieldSpecified;
        
        private bool lampModeSf9Field;
        
        private bool lampModeSf9FieldSpecified;
        
        private bool lampModeSf10Field;
        
        private bool lampModeSf10FieldSpecified;
        
        private bool lampModeSf11Field;
        
        private bool lampModeSf11FieldSpecified;
        
        private bool lampModeSf12Field;
        
        private bool lampModeSf12FieldSpecified;
        
        private bool lampModeSf13Field;
        
        private bool lampModeSf13FieldSpecified;
        
        private bool lampModeSf14Field;
        
        private bool lampModeSf14FieldSpecified;
        
        private bool lampModeSf15Field;
        
        private bool lampModeSf15FieldSpecified;
        
        private bool lampModeSf16Field;
        
        private bool lampModeSf16FieldSpecified;
        
        private bool lampModeSf17Field;
        
        private bool lampModeSf17FieldSpecified;
        
        private bool lampModeSf18Field;
        
        private bool lampModeSf18FieldSpecified;
        
        private bool lampModeSf19Field;
        
        private bool lampModeSf19FieldSpecified;
        
        private bool lampModeSf20Field;
        
        private bool lampModeSf20FieldSpecified;
        
        private bool lampModeSf21Field;
        
        private bool lampModeSf21FieldSpecified;
        
        private bool lampModeSf22Field;
        
        private bool lampModeSf22FieldSpecified;
        
        private bool lampModeSf23Field;
        
        private bool lampModeSf23FieldSpecified;
        
        private bool lampModeSf24Field;
        
        private bool lampModeSf24FieldSpecified;
        
        private bool lampModeSf25Field;
        
        private bool lampModeSf25FieldSpecified;
        
        private bool lampModeSf26Field;
        
        private bool lampModeSf26FieldSpecified;
        
        private bool lampModeSf27Field;
        
        private bool lampModeSf27FieldSpecified;
        
        private bool lampModeSf28Field;
        
        private bool lampModeSf28FieldSpecified;
        
        private bool lampModeSf29Field;
        
        private bool lampModeSf29FieldSpecified;
        
        private bool lampModeSf30Field;
        
        private bool lampModeSf30FieldSpecified;
        
        private bool lampModeSf31Field;
        
        private bool lampModeSf31FieldSpecified;
        
        private bool lampModeSf32Field;
        
        private bool lampModeSf32FieldSpecified;
        
        private bool lampModeSf33Field;
        
        private bool lampModeSf33FieldSpecified;
        
        private bool lampModeSf34Field;
        
        private bool lampModeSf34FieldSpecified;
        
        private bool lampModeSf35Field;
        
        private bool lampModeSf35FieldSpecified;
        
        private bool lampModeSf36Field;
        
        private bool lampModeSf36FieldSpecified;
        
        private bool lampModeSf37Field;
        
        private bool lampModeSf37FieldSpecified;
        
        private bool lampModeSf38Field;
        
        private bool lampModeSf38FieldSpecified;
        
        private bool lampModeSf39Field;
        
        private bool lampModeSf39FieldSpecified;
        
        private bool lampModeSf40Field;
        
        private bool lampModeSf40FieldSpecified;
        
        private bool lampModeSf41Field;
        
        private bool lampModeSf41FieldSpecified;
        
        private bool lampModeSf42Field;
        
        private bool lampModeSf42FieldSpecified;
        
        private bool lampModeSf43Field;
        
        private bool lampModeSf43FieldSpecified;
        
        private bool lampModeSf44Field;
        
        private bool lampModeSf44FieldSpecified;
        
        private bool lampModeSf45Field;
        
        private bool lampModeSf45FieldSpecified;
        
        private bool lampModeSf46Field;
        
        private bool lampModeSf46FieldSpecified;
        
        private bool lampModeSf47Field;
        
        private bool lampModeSf47FieldSpecified;
        
        private bool lampModeSf48Field;
        
        private bool lampModeSf48FieldSpecified;
        
        private bool lampModeSf49Field;
        
        private bool lampModeSf49FieldSpecified;
        
        private bool lampModeSf50Field;
        
        private bool lampModeSf50FieldSpecified;
        
        private bool lampModeSf51Field;
        
        private bool lampModeSf51FieldSpecified;
        
        private bool lampModeSf52Field;
        
        private bool lampModeSf52FieldSpecified;
        
        private bool lampModeSf53Field;
        
        private bool lampModeSf53FieldSpecified;
        
        private bool lampModeSf54Field;
        
        private bool lampModeSf54FieldSpecified;
        
        private bool lampModeSf55Field;
        
        private bool lampModeSf55FieldSpecified;
        
        private bool lampModeSf56Field;
        
        private bool lampModeSf56FieldSpecified;
        
        private bool lampModeSf57Field;
        
        private bool lampModeSf57FieldSpecified;
        
        private bool lampModeSf58Field;
        
        private bool lampModeSf58FieldSpecified;
        
        private bool lampModeSf59Field;
        
        private bool lampModeSf59FieldSpecified;
        
        private bool lampModeSf60Field;
        
        private bool lampModeSf60FieldSpecified;
        
        private bool lampModeSf61Field;
        
        private bool lampModeSf61FieldSpecified;
        
        private bool lampModeSf62Field;
        
        private bool lampModeSf62FieldSpecified;
        
        private bool lampModeSf63Field;
        
        private bool lampModeSf63FieldSpecified;
        
        private bool lampModeSf64Field;
        
        private bool lampModeSf64FieldSpecified;
        
        private bool lampModeSf65Field;
        
        private bool lampModeSf65FieldSpecified;
        
        private bool lampModeSf66Field;
        
        private bool lampModeSf66FieldSpecified;
        
        private bool lampModeSf67Field;
        
        private bool lampModeSf67FieldSpecified;
        
        private bool lampModeSf68Field;
        
        private bool lampModeSf68FieldSpecified;
        
        private bool lampModeSf69Field;
        
        private bool lampModeSf69FieldSpecified;
        
        private bool lampModeSf70Field;
        
        private bool lampModeSf70FieldSpecified;
        
        private bool lampModeSf71Field;
        
        private bool lampModeSf71FieldSpecified;
        
        private bool lampModeSf72Field;
        
        private bool lampModeSf72FieldSpecified;
        
        private bool lampModeSf73Field;
        
        private bool lampModeSf73FieldSpecified;
        
        private bool lampModeSf74Field;
        
        private bool lampModeSf74FieldSpecified;
        
        private bool lampModeSf75Field;
        
        private bool lampModeSf75FieldSpecified;
        
        private bool lampModeSf76Field;
        
        private bool lampModeSf76FieldSpecified;
        
        private bool lampModeSf77Field;
        
        private bool lampModeSf77FieldSpecified;
        
        private bool lampModeSf78Field;
        
        private bool lampModeSf78FieldSpecified;
        
        private bool lampModeSf79Field;
        
        private bool lampModeSf79FieldSpecified;
        
        private bool lampModeSf80Field;
        
        private bool lampModeSf80FieldSpecified;
        
        private bool lampModeSf81Field;
        
        private bool lampModeSf81FieldSpecified;
        
        private bool lampModeSf82Field;
        
        private bool lampModeSf82FieldSpecified;
        
        private bool lampModeSf83Field;
        
        private bool lampModeSf83FieldSpecified;
        
        private bool lampModeSf84Field;
        
        private bool lampModeSf84FieldSpecified;
        
        private bool lampModeSf85Field;
        
        private bool lampModeSf85FieldSpecified;
        
        private bool lampModeSf86Field;
        
        private bool lampModeSf86FieldSpecified;
        
        private bool lampModeSf87Field;
        
        private bool lampModeSf87FieldSpecified;
        
        private bool lampModeSf88Field;
        
        private bool lampModeSf88FieldSpecified;
        
        private bool lampModeSf89Field;
        
        private bool lampModeSf89FieldSpecified;
        
        private bool lampModeSf90Field;
        
        private bool lampModeSf90FieldSpecified;
        
        private bool lampModeSf91Field;
        
        private bool lampModeSf91FieldSpecified;
        
        private bool lampModeSf92Field;
        
        private bool lampModeSf92FieldSpecified;
        
        private bool lampModeSf93Field;
        
        private bool lampModeSf93FieldSpecified;
        
        private bool lampModeSf94Field;
        
        private bool lampModeSf94FieldSpecified;
        
        private bool lampBrightnessNormalField;
        
        private bool lampBrightnessNormalFieldSpecified;
        
        private bool lampBrightnessDimField;
        
        private bool lampBrightnessDimFieldSpecified;
        
        private bool lampBrightnessBrightField;
        
        private bool lampBrightnessBrightFieldSpecified;
        
        private bool lampColorNoColorField;
        
        private bool lampColorNoColorFieldSpecified;
        
        private bool lampColorRedField;
        
        private bool lampColorRedFieldSpecified;
        
        private bool lampColorYellowField;
        
        private bool lampColorYellowFieldSpecified;
        
        private bool lampColorGreenField;
        
        private bool lampColorGreenFieldSpecified;
        
        private bool lampColorBlueField;
        
        private bool lampColorBlueFieldSpecified;
        
        private bool lampColorReservedField;
        
        private bool lampColorReservedFieldSpecified;
        
        private bool lampColorSf0Field;
        
        private bool lampColorSf0FieldSpecified;
        
        private bool lampColorSf1Field;
        
        private bool lampColorSf1FieldSpecified;
        
        private bool lampColorSf2Field;
        
        private bool lampColorSf2FieldSpecified;
        
        private bool lampColorSf3Field;
        
        private bool lampColorSf3FieldSpecified;
        
        private bool lampColorSf4Field;
        
        private bool lampColorSf4FieldSpecified;
        
        private bool lampColorSf5Field;
        
        private bool lampColorSf5FieldSpecified;
        
        private bool lampColorSf6Field;
        
        private bool lampColorSf6FieldSpecified;
        
        private bool lampColorSf7Field;
        
        private bool lampColorSf7FieldSpecified;
        
        private bool lampColorSf8Field;
        
        private bool lampColorSf8FieldSpecified;
        
        private bool lampColorSf9Field;
        
        private bool lampColorSf9FieldSpecified;
        
        private bool lampColorSf10Field;
        
        private bool lampColorSf10FieldSpecified;
        
        private bool lampColorSf11Field;
        
        private bool lampColorSf11FieldSpecified;
        
        private bool lampColorSf12Field;
        
        private bool lampColorSf12FieldSpecified;
        
        private bool lampColorSf13Field;
        
        private bool lampColorSf13FieldSpecified;
        
        private bool lampColorSf14Field;
        
        private bool lampColorSf14FieldSpecified;
        
        private bool lampColorSf15Field;
        
        private bool lampColorSf15FieldSpecified;
        
        private bool lampColorSf16Field;
        
        private bool lampColorSf16FieldSpecified;
        
        private bool lampColorSf17Field;
        
        private bool lampColorSf17FieldSpecified;
        
        private bool lampColorSf18Field;
        
        private bool lampColorSf18FieldSpecified;
        
        private bool lampColorSf19Field;
        
        private bool lampColorSf19FieldSpecified;
        
        private bool lampColorSf20Field;
        
        private bool lampColorSf20FieldSpecified;
        
        private bool lampColorSf21Field;
        
        private bool lampColorSf21FieldSpecified;
        
        private bool lampColorSf22Field;
        
        private bool lampColorSf22FieldSpecified;
        
        private bool lampColorSf23Field;
        
        private bool lampColorSf23FieldSpecified;
        
        private bool lampColorSf24Field;
        
        private bool lampColorSf24FieldSpecified;
        
        private bool lampColorSf25Field;
        
        private bool lampColorSf25FieldSpecified;
        
        private bool lampColorSf26Field;
        
        private bool lampColorSf26FieldSpecified;
        
        private bool lampColorSf27Field;
        
        private bool lampColorSf27FieldSpecified;
        
        private bool lampColorSf28Field;
        
        private bool lampColorSf28FieldSpecified;
        
        private bool lampColorSf29Field;
        
        private bool lampColorSf29FieldSpecified;
        
        private bool lampColorSf30Field;
        
        private bool lampColorSf30FieldSpecified;
        
        private bool lampColorSf31Field;
        
        private bool lampColorSf31FieldSpecified;
        
        private bool lampColorSf32Field;
        
        private bool lampColorSf32FieldSpecified;
        
        private bool lampColorSf33Field;
        
        private bool lampColorSf33FieldSpecified;
        
        private bool lampColorSf34Field;
        
        private bool lampColorSf34FieldSpecified;
        
        private bool lampColorSf35Field;
        
        private bool lampColorSf35FieldSpecified;
        
        private bool lampColorSf36Field;
        
        private bool lampColorSf36FieldSpecified;
        
        private bool lampColorSf37Field;
        
        private bool lampColorSf37FieldSpecified;
        
        private bool lampColorSf38Field;
        
        private bool lampColorSf38FieldSpecified;
        
        private bool lampColorSf39Field;
        
        private bool lampColorSf39FieldSpecified;
        
        private bool lampColorSf40Field;
        
        private bool lampColorSf40FieldSpecified;
        
        private bool lampColorSf41Field;
        
        private bool lampColorSf41FieldSpecified;
        
        private bool lampColorSf42Field;
        
        private bool lampColorSf42FieldSpecified;
        
        private bool lampColorSf43Field;
        
        private bool lampColorSf43FieldSpecified;
        
        private bool lampColorSf44Field;
        
        private bool lampColorSf44FieldSpecified;
        
        private bool lampColorSf45Field;
        
        private bool lampColorSf45FieldSpecified;
        
        private bool lampColorSf46Field;
        
        private bool lampColorSf46FieldSpecified;
        
        private bool lampColorSf47Field;
        
        private bool lampColorSf47FieldSpecified;
        
        private bool lampColorSf48Field;
        
        private bool lampColorSf48FieldSpecified;
        
        private bool lampColorSf49Field;
        
        private bool lampColorSf49FieldSpecified;
        
        private bool lampColorSf50Field;
        
        private bool lampColorSf50FieldSpecified;
        
        private bool lampColorSf51Field;
        
        private bool lampColorSf51FieldSpecified;
        
        private bool lampColorSf52Field;
        
        private bool lampColorSf52FieldSpecified;
        
        private bool lampColorSf53Field;
        
        private bool lampColorSf53FieldSpecified;
        
        private bool lampColorSf54Field;
        
        private bool lampColorSf54FieldSpecified;
        
        private bool lampColorSf55Field;
        
        private bool lampColorSf55FieldSpecified;
        
        private bool lampColorSf56Field;
        
        private bool lampColorSf56FieldSpecified;
        
        private bool lampColorSf57Field;
        
        private bool lampColorSf57FieldSpecified;
        
        private bool lampColorSf58Field;
        
        private bool lampColorSf58FieldSpecified;
        
        private bool lampColorSf59Field;
        
        private bool lampColorSf59FieldSpecified;
        
        private bool lampColorSf60Field;
        
        private bool lampColorSf60FieldSpecified;
        
        private bool lampColorSf61Field;
        
        private bool lampColorSf61FieldSpecified;
        
        private bool lampColorSf62Field;
        
        private bool lampColorSf62FieldSpecified;
        
        private bool lampColorSf63Field;
        
        private bool lampColorSf63FieldSpecified;
        
        private bool lampColorSf64Field;
        
        private bool lampColorSf64FieldSpecified;
        
        private bool lampColorSf65Field;
        
        private bool lampColorSf65FieldSpecified;
        
        private bool lampColorSf66Field;
        
        private bool lampColorSf66FieldSpecified;
        
        private bool lampColorSf67Field;
        
        private bool lampColorSf67FieldSpecified;
        
        private bool lampColorSf68Field;
        
        private bool lampColorSf68FieldSpecified;
        
        private bool lampColorSf69Field;
        
        private bool lampColorSf69FieldSpecified;
        
        private bool lampColorSf70Field;
        
        private bool lampColorSf70FieldSpecified;
        
        private bool lampColorSf71Field;
        
        private bool lampColorSf71FieldSpecified;
        
        private bool lampColorSf72Field;
        
        private bool lampColorSf72FieldSpecified;
        
        private bool lampColorSf73Field;
        
        private bool lampColorSf73FieldSpecified;
        
        private bool lampColorSf74Field;
        
        private bool lampColorSf74FieldSpecified;
        
        private bool lampColorSf75Field;
        
        private bool lampColorSf75FieldSpecified;
        
        private bool lampColorSf76Field;
        
        private bool lampColorSf76FieldSpecified;
        
        private bool lampColorSf77Field;
        
        private bool lampColorSf77FieldSpecified;
        
        private bool lampColorSf78Field;
        
        private bool lampColorSf78FieldSpecified;
        
        private bool lampColorSf79Field;
        
        private bool lampColorSf79FieldSpecified;
        
        private bool lampColorSf80Field;
        
        private bool lampColorSf80FieldSpecified;
        
        private bool lampColorSf81Field;
        
        private bool lampColorSf81FieldSpecified;
        
        private bool lampColorSf82Field;
        
        private bool lampColorSf82FieldSpecified;
        
        private bool lampColorSf83Field;
        
        private bool lampColorSf83FieldSpecified;
        
        private bool lampColorSf84Field;
        
        private bool lampColorSf84FieldSpecified;
        
        private bool lampColorSf85Field;
        
        private bool lampColorSf85FieldSpecified;
        
        private bool lampColorSf86Field;
        
        private bool lampColorSf86FieldSpecified;
        
        private bool lampColorSf87Field;
        
        private bool lampColorSf87FieldSpecified;
        
        private bool lampColorSf88Field;
        
        private bool lampColorSf88FieldSpecified;
        
        private bool lampColorSf89Field;
        
        private bool lampColorSf89FieldSpecified;
        
        private bool lampColorSf90Field;
        
        private bool lampColorSf90FieldSpecified;
        
        private bool lampColorSf91Field;
        
        private bool lampColorSf91FieldSpecified;
        
        private bool lampColorSf92Field;
        
        private bool lampColorSf92FieldSpecified;
        
        private bool lampColorSf93Field;
        
        private bool lampColorSf93FieldSpecified;
        
        private bool lampColorSf94Field;
        
        private bool lampColorSf94FieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        public bool lampModeBrokenFlutter {
            get {
                return this.lampModeBrokenFlutterField;
            }
            set {
                this.lampModeBrokenFlutterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeBrokenFlutterSpecified {
            get {
                return this.lampModeBrokenFlutterFieldSpecified;
            }
            set {
                this.lampModeBrokenFlutterFieldSpecified = value;
            }
        }
        
        public bool lampModeFlutter {
            get {
                return this.lampModeFlutterField;
            }
            set {
                this.lampModeFlutterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeFlutterSpecified {
            get {
                return this.lampModeFlutterFieldSpecified;
            }
            set {
                this.lampModeFlutterFieldSpecified = value;
            }
        }
        
        public bool lampModeOff {
            get {
                return this.lampModeOffField;
            }
            set {
                this.lampModeOffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeOffSpecified {
            get {
                return this.lampModeOffFieldSpecified;
            }
            set {
                this.lampModeOffFieldSpecified = value;
            }
        }
        
        public bool lampModeSteady {
            get {
                return this.lampModeSteadyField;
            }
            set {
                this.lampModeSteadyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSteadySpecified {
            get {
                return this.lampModeSteadyFieldSpecified;
            }
            set {
                this.lampModeSteadyFieldSpecified = value;
            }
        }
        
        public bool lampModeWink {
            get {
                return this.lampModeWinkField;
            }
            set {
                this.lampModeWinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeWinkSpecified {
            get {
                return this.lampModeWinkFieldSpecified;
            }
            set {
                this.lampModeWinkFieldSpecified = value;
            }
        }
        
        public bool lampModeReserved {
            get {
                return this.lampModeReservedField;
            }
            set {
                this.lampModeReservedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeReservedSpecified {
            get {
                return this.lampModeReservedFieldSpecified;
            }
            set {
                this.lampModeReservedFieldSpecified = value;
            }
        }
        
        public bool lampModeSf0 {
            get {
                return this.lampModeSf0Field;
            }
            set {
                this.lampModeSf0Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf0Specified {
            get {
                return this.lampModeSf0FieldSpecified;
            }
            set {
                this.lampModeSf0FieldSpecified = value;
            }
        }
        
        public bool lampModeSf1 {
            get {
                return this.lampModeSf1Field;
            }
            set {
                this.lampModeSf1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf1Specified {
            get {
                return this.lampModeSf1FieldSpecified;
            }
            set {
                this.lampModeSf1FieldSpecified = value;
            }
        }
        
        public bool lampModeSf2 {
            get {
                return this.lampModeSf2Field;
            }
            set {
                this.lampModeSf2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf2Specified {
            get {
                return this.lampModeSf2FieldSpecified;
            }
            set {
                this.lampModeSf2FieldSpecified = value;
            }
        }
        
        public bool lampModeSf3 {
            get {
                return this.lampModeSf3Field;
            }
            set {
                this.lampModeSf3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf3Specified {
            get {
                return this.lampModeSf3FieldSpecified;
            }
            set {
                this.lampModeSf3FieldSpecified = value;
            }
        }
        
        public bool lampModeSf4 {
            get {
                return this.lampModeSf4Field;
            }
            set {
                this.lampModeSf4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf4Specified {
            get {
                return this.lampModeSf4FieldSpecified;
            }
            set {
                this.lampModeSf4FieldSpecified = value;
            }
        }
        
        public bool lampModeSf5 {
            get {
                return this.lampModeSf5Field;
            }
            set {
                this.lampModeSf5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf5Specified {
            get {
                return this.lampModeSf5FieldSpecified;
            }
            set {
                this.lampModeSf5FieldSpecified = value;
            }
        }
        
        public bool lampModeSf6 {
            get {
                return this.lampModeSf6Field;
            }
            set {
                this.lampModeSf6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf6Specified {
            get {
                return this.lampModeSf6FieldSpecified;
            }
            set {
                this.lampModeSf6FieldSpecified = value;
            }
        }
        
        public bool lampModeSf7 {
            get {
                return this.lampModeSf7Field;
            }
            set {
                this.lampModeSf7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf7Specified {
            get {
                return this.lampModeSf7FieldSpecified;
            }
            set {
                this.lampModeSf7FieldSpecified = value;
            }
        }
        
        public bool lampModeSf8 {
            get {
                return this.lampModeSf8Field;
            }
            set {
                this.lampModeSf8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf8Specified {
            get {
                return this.lampModeSf8FieldSpecified;
            }
            set {
                this.lampModeSf8FieldSpecified = value;
            }
        }
        
        public bool lampModeSf9 {
            get {
                return this.lampModeSf9Field;
            }
            set {
                this.lampModeSf9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf9Specified {
            get {
                return this.lampModeSf9FieldSpecified;
            }
            set {
                this.lampModeSf9FieldSpecified = value;
            }
        }
        
        public bool lampModeSf10 {
            get {
                return this.lampModeSf10Field;
            }
            set {
                this.lampModeSf10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf10Specified {
            get {
                return this.lampModeSf10FieldSpecified;
            }
            set {
                this.lampModeSf10FieldSpecified = value;
            }
        }
        
        public bool lampModeSf11 {
            get {
                return this.lampModeSf11Field;
            }
            set {
                this.lampModeSf11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf11Specified {
            get {
                return this.lampModeSf11FieldSpecified;
            }
            set {
                this.lampModeSf11FieldSpecified = value;
            }
        }
        
        public bool lampModeSf12 {
            get {
                return this.lampModeSf12Field;
            }
            set {
                this.lampModeSf12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf12Specified {
            get {
                return this.lampModeSf12FieldSpecified;
            }
            set {
                this.lampModeSf12FieldSpecified = value;
            }
        }
        
        public bool lampModeSf13 {
            get {
                return this.lampModeSf13Field;
            }
            set {
                this.lampModeSf13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf13Specified {
            get {
                return this.lampModeSf13FieldSpecified;
            }
            set {
                this.lampModeSf13FieldSpecified = value;
            }
        }
        
        public bool lampModeSf14 {
            get {
                return this.lampModeSf14Field;
            }
            set {
                this.lampModeSf14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf14Specified {
            get {
                return this.lampModeSf14FieldSpecified;
            }
            set {
                this.lampModeSf14FieldSpecified = value;
            }
        }
        
        public bool lampModeSf15 {
            get {
                return this.lampModeSf15Field;
            }
            set {
                this.lampModeSf15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf15Specified {
            get {
                return this.lampModeSf15FieldSpecified;
            }
            set {
                this.lampModeSf15FieldSpecified = value;
            }
        }
        
        public bool lampModeSf16 {
            get {
                return this.lampModeSf16Field;
            }
            set {
                this.lampModeSf16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf16Specified {
            get {
                return this.lampModeSf16FieldSpecified;
            }
            set {
                this.lampModeSf16FieldSpecified = value;
            }
        }
        
        public bool lampModeSf17 {
            get {
                return this.lampModeSf17Field;
            }
            set {
                this.lampModeSf17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf17Specified {
            get {
                return this.lampModeSf17FieldSpecified;
            }
            set {
                this.lampModeSf17FieldSpecified = value;
            }
        }
        
        public bool lampModeSf18 {
            get {
                return this.lampModeSf18Field;
            }
            set {
                this.lampModeSf18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf18Specified {
            get {
                return this.lampModeSf18FieldSpecified;
            }
            set {
                this.lampModeSf18FieldSpecified = value;
            }
        }
        
        public bool lampModeSf19 {
            get {
                return this.lampModeSf19Field;
            }
            set {
                this.lampModeSf19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf19Specified {
            get {
                return this.lampModeSf19FieldSpecified;
            }
            set {
                this.lampModeSf19FieldSpecified = value;
            }
        }
        
        public bool lampModeSf20 {
            get {
                return this.lampModeSf20Field;
            }
            set {
                this.lampModeSf20Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf20Specified {
            get {
                return this.lampModeSf20FieldSpecified;
            }
            set {
                this.lampModeSf20FieldSpecified = value;
            }
        }
        
        public bool lampModeSf21 {
            get {
                return this.lampModeSf21Field;
            }
            set {
                this.lampModeSf21Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf21Specified {
            get {
                return this.lampModeSf21FieldSpecified;
            }
            set {
                this.lampModeSf21FieldSpecified = value;
            }
        }
        
        public bool lampModeSf22 {
            get {
                return this.lampModeSf22Field;
            }
            set {
                this.lampModeSf22Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf22Specified {
            get {
                return this.lampModeSf22FieldSpecified;
            }
            set {
                this.lampModeSf22FieldSpecified = value;
            }
        }
        
        public bool lampModeSf23 {
            get {
                return this.lampModeSf23Field;
            }
            set {
                this.lampModeSf23Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf23Specified {
            get {
                return this.lampModeSf23FieldSpecified;
            }
            set {
                this.lampModeSf23FieldSpecified = value;
            }
        }
        
        public bool lampModeSf24 {
            get {
                return this.lampModeSf24Field;
            }
            set {
                this.lampModeSf24Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf24Specified {
            get {
                return this.lampModeSf24FieldSpecified;
            }
            set {
                this.lampModeSf24FieldSpecified = value;
            }
        }
        
        public bool lampModeSf25 {
            get {
                return this.lampModeSf25Field;
            }
            set {
                this.lampModeSf25Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf25Specified {
            get {
                return this.lampModeSf25FieldSpecified;
            }
            set {
                this.lampModeSf25FieldSpecified = value;
            }
        }
        
        public bool lampModeSf26 {
            get {
                return this.lampModeSf26Field;
            }
            set {
                this.lampModeSf26Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf26Specified {
            get {
                return this.lampModeSf26FieldSpecified;
            }
            set {
                this.lampModeSf26FieldSpecified = value;
            }
        }
        
        public bool lampModeSf27 {
            get {
                return this.lampModeSf27Field;
            }
            set {
                this.lampModeSf27Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf27Specified {
            get {
                return this.lampModeSf27FieldSpecified;
            }
            set {
                this.lampModeSf27FieldSpecified = value;
            }
        }
        
        public bool lampModeSf28 {
            get {
                return this.lampModeSf28Field;
            }
            set {
                this.lampModeSf28Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf28Specified {
            get {
                return this.lampModeSf28FieldSpecified;
            }
            set {
                this.lampModeSf28FieldSpecified = value;
            }
        }
        
        public bool lampModeSf29 {
            get {
                return this.lampModeSf29Field;
            }
            set {
                this.lampModeSf29Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf29Specified {
            get {
                return this.lampModeSf29FieldSpecified;
            }
            set {
                this.lampModeSf29FieldSpecified = value;
            }
        }
        
        public bool lampModeSf30 {
            get {
                return this.lampModeSf30Field;
            }
            set {
                this.lampModeSf30Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf30Specified {
            get {
                return this.lampModeSf30FieldSpecified;
            }
            set {
                this.lampModeSf30FieldSpecified = value;
            }
        }
        
        public bool lampModeSf31 {
            get {
                return this.lampModeSf31Field;
            }
            set {
                this.lampModeSf31Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf31Specified {
            get {
                return this.lampModeSf31FieldSpecified;
            }
            set {
                this.lampModeSf31FieldSpecified = value;
            }
        }
        
        public bool lampModeSf32 {
            get {
                return this.lampModeSf32Field;
            }
            set {
                this.lampModeSf32Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf32Specified {
            get {
                return this.lampModeSf32FieldSpecified;
            }
            set {
                this.lampModeSf32FieldSpecified = value;
            }
        }
        
        public bool lampModeSf33 {
            get {
                return this.lampModeSf33Field;
            }
            set {
                this.lampModeSf33Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf33Specified {
            get {
                return this.lampModeSf33FieldSpecified;
            }
            set {
                this.lampModeSf33FieldSpecified = value;
            }
        }
        
        public bool lampModeSf34 {
            get {
                return this.lampModeSf34Field;
            }
            set {
                this.lampModeSf34Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf34Specified {
            get {
                return this.lampModeSf34FieldSpecified;
            }
            set {
                this.lampModeSf34FieldSpecified = value;
            }
        }
        
        public bool lampModeSf35 {
            get {
                return this.lampModeSf35Field;
            }
            set {
                this.lampModeSf35Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf35Specified {
            get {
                return this.lampModeSf35FieldSpecified;
            }
            set {
                this.lampModeSf35FieldSpecified = value;
            }
        }
        
        public bool lampModeSf36 {
            get {
                return this.lampModeSf36Field;
            }
            set {
                this.lampModeSf36Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf36Specified {
            get {
                return this.lampModeSf36FieldSpecified;
            }
            set {
                this.lampModeSf36FieldSpecified = value;
            }
        }
        
        public bool lampModeSf37 {
            get {
                return this.lampModeSf37Field;
            }
            set {
                this.lampModeSf37Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf37Specified {
            get {
                return this.lampModeSf37FieldSpecified;
            }
            set {
                this.lampModeSf37FieldSpecified = value;
            }
        }
        
        public bool lampModeSf38 {
            get {
                return this.lampModeSf38Field;
            }
            set {
                this.lampModeSf38Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf38Specified {
            get {
                return this.lampModeSf38FieldSpecified;
            }
            set {
                this.lampModeSf38FieldSpecified = value;
            }
        }
        
        public bool lampModeSf39 {
            get {
                return this.lampModeSf39Field;
            }
            set {
                this.lampModeSf39Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf39Specified {
            get {
                return this.lampModeSf39FieldSpecified;
            }
            set {
                this.lampModeSf39FieldSpecified = value;
            }
        }
        
        public bool lampModeSf40 {
            get {
                return this.lampModeSf40Field;
            }
            set {
                this.lampModeSf40Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf40Specified {
            get {
                return this.lampModeSf40FieldSpecified;
            }
            set {
                this.lampModeSf40FieldSpecified = value;
            }
        }
        
        public bool lampModeSf41 {
            get {
                return this.lampModeSf41Field;
            }
            set {
                this.lampModeSf41Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf41Specified {
            get {
                return this.lampModeSf41FieldSpecified;
            }
            set {
                this.lampModeSf41FieldSpecified = value;
            }
        }
        
        public bool lampModeSf42 {
            get {
                return this.lampModeSf42Field;
            }
            set {
                this.lampModeSf42Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf42Specified {
            get {
                return this.lampModeSf42FieldSpecified;
            }
            set {
                this.lampModeSf42FieldSpecified = value;
            }
        }
        
        public bool lampModeSf43 {
            get {
                return this.lampModeSf43Field;
            }
            set {
                this.lampModeSf43Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf43Specified {
            get {
                return this.lampModeSf43FieldSpecified;
            }
            set {
                this.lampModeSf43FieldSpecified = value;
            }
        }
        
        public bool lampModeSf44 {
            get {
                return this.lampModeSf44Field;
            }
            set {
                this.lampModeSf44Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf44Specified {
            get {
                return this.lampModeSf44FieldSpecified;
            }
            set {
                this.lampModeSf44FieldSpecified = value;
            }
        }
        
        public bool lampModeSf45 {
            get {
                return this.lampModeSf45Field;
            }
            set {
                this.lampModeSf45Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf45Specified {
            get {
                return this.lampModeSf45FieldSpecified;
            }
            set {
                this.lampModeSf45FieldSpecified = value;
            }
        }
        
        public bool lampModeSf46 {
            get {
                return this.lampModeSf46Field;
            }
            set {
                this.lampModeSf46Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf46Specified {
            get {
                return this.lampModeSf46FieldSpecified;
            }
            set {
                this.lampModeSf46FieldSpecified = value;
            }
        }
        
        public bool lampModeSf47 {
            get {
                return this.lampModeSf47Field;
            }
            set {
                this.lampModeSf47Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf47Specified {
            get {
                return this.lampModeSf47FieldSpecified;
            }
            set {
                this.lampModeSf47FieldSpecified = value;
            }
        }
        
        public bool lampModeSf48 {
            get {
                return this.lampModeSf48Field;
            }
            set {
                this.lampModeSf48Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf48Specified {
            get {
                return this.lampModeSf48FieldSpecified;
            }
            set {
                this.lampModeSf48FieldSpecified = value;
            }
        }
        
        public bool lampModeSf49 {
            get {
                return this.lampModeSf49Field;
            }
            set {
                this.lampModeSf49Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf49Specified {
            get {
                return this.lampModeSf49FieldSpecified;
            }
            set {
                this.lampModeSf49FieldSpecified = value;
            }
        }
        
        public bool lampModeSf50 {
            get {
                return this.lampModeSf50Field;
            }
            set {
                this.lampModeSf50Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf50Specified {
            get {
                return this.lampModeSf50FieldSpecified;
            }
            set {
                this.lampModeSf50FieldSpecified = value;
            }
        }
        
        public bool lampModeSf51 {
            get {
                return this.lampModeSf51Field;
            }
            set {
                this.lampModeSf51Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf51Specified {
            get {
                return this.lampModeSf51FieldSpecified;
            }
            set {
                this.lampModeSf51FieldSpecified = value;
            }
        }
        
        public bool lampModeSf52 {
            get {
                return this.lampModeSf52Field;
            }
            set {
                this.lampModeSf52Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf52Specified {
            get {
                return this.lampModeSf52FieldSpecified;
            }
            set {
                this.lampModeSf52FieldSpecified = value;
            }
        }
        
        public bool lampModeSf53 {
            get {
                return this.lampModeSf53Field;
            }
            set {
                this.lampModeSf53Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf53Specified {
            get {
                return this.lampModeSf53FieldSpecified;
            }
            set {
                this.lampModeSf53FieldSpecified = value;
            }
        }
        
        public bool lampModeSf54 {
            get {
                return this.lampModeSf54Field;
            }
            set {
                this.lampModeSf54Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf54Specified {
            get {
                return this.lampModeSf54FieldSpecified;
            }
            set {
                this.lampModeSf54FieldSpecified = value;
            }
        }
        
        public bool lampModeSf55 {
            get {
                return this.lampModeSf55Field;
            }
            set {
                this.lampModeSf55Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf55Specified {
            get {
                return this.lampModeSf55FieldSpecified;
            }
            set {
                this.lampModeSf55FieldSpecified = value;
            }
        }
        
        public bool lampModeSf56 {
            get {
                return this.lampModeSf56Field;
            }
            set {
                this.lampModeSf56Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf56Specified {
            get {
                return this.lampModeSf56FieldSpecified;
            }
            set {
                this.lampModeSf56FieldSpecified = value;
            }
        }
        
        public bool lampModeSf57 {
            get {
                return this.lampModeSf57Field;
            }
            set {
                this.lampModeSf57Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf57Specified {
            get {
                return this.lampModeSf57FieldSpecified;
            }
            set {
                this.lampModeSf57FieldSpecified = value;
            }
        }
        
        public bool lampModeSf58 {
            get {
                return this.lampModeSf58Field;
            }
            set {
                this.lampModeSf58Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf58Specified {
            get {
                return this.lampModeSf58FieldSpecified;
            }
            set {
                this.lampModeSf58FieldSpecified = value;
            }
        }
        
        public bool lampModeSf59 {
            get {
                return this.lampModeSf59Field;
            }
            set {
                this.lampModeSf59Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf59Specified {
            get {
                return this.lampModeSf59FieldSpecified;
            }
            set {
                this.lampModeSf59FieldSpecified = value;
            }
        }
        
        public bool lampModeSf60 {
            get {
                return this.lampModeSf60Field;
            }
            set {
                this.lampModeSf60Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf60Specified {
            get {
                return this.lampModeSf60FieldSpecified;
            }
            set {
                this.lampModeSf60FieldSpecified = value;
            }
        }
        
        public bool lampModeSf61 {
            get {
                return this.lampModeSf61Field;
            }
            set {
                this.lampModeSf61Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf61Specified {
            get {
                return this.lampModeSf61FieldSpecified;
            }
            set {
                this.lampModeSf61FieldSpecified = value;
            }
        }
        
        public bool lampModeSf62 {
            get {
                return this.lampModeSf62Field;
            }
            set {
                this.lampModeSf62Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf62Specified {
            get {
                return this.lampModeSf62FieldSpecified;
            }
            set {
                this.lampModeSf62FieldSpecified = value;
            }
        }
        
        public bool lampModeSf63 {
            get {
                return this.lampModeSf63Field;
            }
            set {
                this.lampModeSf63Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf63Specified {
            get {
                return this.lampModeSf63FieldSpecified;
            }
            set {
                this.lampModeSf63FieldSpecified = value;
            }
        }
        
        public bool lampModeSf64 {
            get {
                return this.lampModeSf64Field;
            }
            set {
                this.lampModeSf64Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf64Specified {
            get {
                return this.lampModeSf64FieldSpecified;
            }
            set {
                this.lampModeSf64FieldSpecified = value;
            }
        }
        
        public bool lampModeSf65 {
            get {
                return this.lampModeSf65Field;
            }
            set {
                this.lampModeSf65Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf65Specified {
            get {
                return this.lampModeSf65FieldSpecified;
            }
            set {
                this.lampModeSf65FieldSpecified = value;
            }
        }
        
        public bool lampModeSf66 {
            get {
                return this.lampModeSf66Field;
            }
            set {
                this.lampModeSf66Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf66Specified {
            get {
                return this.lampModeSf66FieldSpecified;
            }
            set {
                this.lampModeSf66FieldSpecified = value;
            }
        }
        
        public bool lampModeSf67 {
            get {
                return this.lampModeSf67Field;
            }
            set {
                this.lampModeSf67Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf67Specified {
            get {
                return this.lampModeSf67FieldSpecified;
            }
            set {
                this.lampModeSf67FieldSpecified = value;
            }
        }
        
        public bool lampModeSf68 {
            get {
                return this.lampModeSf68Field;
            }
            set {
                this.lampModeSf68Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf68Specified {
            get {
                return this.lampModeSf68FieldSpecified;
            }
            set {
                this.lampModeSf68FieldSpecified = value;
            }
        }
        
        public bool lampModeSf69 {
            get {
                return this.lampModeSf69Field;
            }
            set {
                this.lampModeSf69Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf69Specified {
            get {
                return this.lampModeSf69FieldSpecified;
            }
            set {
                this.lampModeSf69FieldSpecified = value;
            }
        }
        
        public bool lampModeSf70 {
            get {
                return this.lampModeSf70Field;
            }
            set {
                this.lampModeSf70Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf70Specified {
            get {
                return this.lampModeSf70FieldSpecified;
            }
            set {
                this.lampModeSf70FieldSpecified = value;
            }
        }
        
        public bool lampModeSf71 {
            get {
                return this.lampModeSf71Field;
            }
            set {
                this.lampModeSf71Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf71Specified {
            get {
                return this.lampModeSf71FieldSpecified;
            }
            set {
                this.lampModeSf71FieldSpecified = value;
            }
        }
        
        public bool lampModeSf72 {
            get {
                return this.lampModeSf72Field;
            }
            set {
                this.lampModeSf72Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf72Specified {
            get {
                return this.lampModeSf72FieldSpecified;
            }
            set {
                this.lampModeSf72FieldSpecified = value;
            }
        }
        
        public bool lampModeSf73 {
            get {
                return this.lampModeSf73Field;
            }
            set {
                this.lampModeSf73Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf73Specified {
            get {
                return this.lampModeSf73FieldSpecified;
            }
            set {
                this.lampModeSf73FieldSpecified = value;
            }
        }
        
        public bool lampModeSf74 {
            get {
                return this.lampModeSf74Field;
            }
            set {
                this.lampModeSf74Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf74Specified {
            get {
                return this.lampModeSf74FieldSpecified;
            }
            set {
                this.lampModeSf74FieldSpecified = value;
            }
        }
        
        public bool lampModeSf75 {
            get {
                return this.lampModeSf75Field;
            }
            set {
                this.lampModeSf75Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf75Specified {
            get {
                return this.lampModeSf75FieldSpecified;
            }
            set {
                this.lampModeSf75FieldSpecified = value;
            }
        }
        
        public bool lampModeSf76 {
            get {
                return this.lampModeSf76Field;
            }
            set {
                this.lampModeSf76Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf76Specified {
            get {
                return this.lampModeSf76FieldSpecified;
            }
            set {
                this.lampModeSf76FieldSpecified = value;
            }
        }
        
        public bool lampModeSf77 {
            get {
                return this.lampModeSf77Field;
            }
            set {
                this.lampModeSf77Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf77Specified {
            get {
                return this.lampModeSf77FieldSpecified;
            }
            set {
                this.lampModeSf77FieldSpecified = value;
            }
        }
        
        public bool lampModeSf78 {
            get {
                return this.lampModeSf78Field;
            }
            set {
                this.lampModeSf78Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf78Specified {
            get {
                return this.lampModeSf78FieldSpecified;
            }
            set {
                this.lampModeSf78FieldSpecified = value;
            }
        }
        
        public bool lampModeSf79 {
            get {
                return this.lampModeSf79Field;
            }
            set {
                this.lampModeSf79Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf79Specified {
            get {
                return this.lampModeSf79FieldSpecified;
            }
            set {
                this.lampModeSf79FieldSpecified = value;
            }
        }
        
        public bool lampModeSf80 {
            get {
                return this.lampModeSf80Field;
            }
            set {
                this.lampModeSf80Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf80Specified {
            get {
                return this.lampModeSf80FieldSpecified;
            }
            set {
                this.lampModeSf80FieldSpecified = value;
            }
        }
        
        public bool lampModeSf81 {
            get {
                return this.lampModeSf81Field;
            }
            set {
                this.lampModeSf81Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf81Specified {
            get {
                return this.lampModeSf81FieldSpecified;
            }
            set {
                this.lampModeSf81FieldSpecified = value;
            }
        }
        
        public bool lampModeSf82 {
            get {
                return this.lampModeSf82Field;
            }
            set {
                this.lampModeSf82Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf82Specified {
            get {
                return this.lampModeSf82FieldSpecified;
            }
            set {
                this.lampModeSf82FieldSpecified = value;
            }
        }
        
        public bool lampModeSf83 {
            get {
                return this.lampModeSf83Field;
            }
            set {
                this.lampModeSf83Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf83Specified {
            get {
                return this.lampModeSf83FieldSpecified;
            }
            set {
                this.lampModeSf83FieldSpecified = value;
            }
        }
        
        public bool lampModeSf84 {
            get {
                return this.lampModeSf84Field;
            }
            set {
                this.lampModeSf84Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf84Specified {
            get {
                return this.lampModeSf84FieldSpecified;
            }
            set {
                this.lampModeSf84FieldSpecified = value;
            }
        }
        
        public bool lampModeSf85 {
            get {
                return this.lampModeSf85Field;
            }
            set {
                this.lampModeSf85Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf85Specified {
            get {
                return this.lampModeSf85FieldSpecified;
            }
            set {
                this.lampModeSf85FieldSpecified = value;
            }
        }
        
        public bool lampModeSf86 {
            get {
                return this.lampModeSf86Field;
            }
            set {
                this.lampModeSf86Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf86Specified {
            get {
                return this.lampModeSf86FieldSpecified;
            }
            set {
                this.lampModeSf86FieldSpecified = value;
            }
        }
        
        public bool lampModeSf87 {
            get {
                return this.lampModeSf87Field;
            }
            set {
                this.lampModeSf87Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf87Specified {
            get {
                return this.lampModeSf87FieldSpecified;
            }
            set {
                this.lampModeSf87FieldSpecified = value;
            }
        }
        
        public bool lampModeSf88 {
            get {
                return this.lampModeSf88Field;
            }
            set {
                this.lampModeSf88Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf88Specified {
            get {
                return this.lampModeSf88FieldSpecified;
            }
            set {
                this.lampModeSf88FieldSpecified = value;
            }
        }
        
        public bool lampModeSf89 {
            get {
                return this.lampModeSf89Field;
            }
            set {
                this.lampModeSf89Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf89Specified {
            get {
                return this.lampModeSf89FieldSpecified;
            }
            set {
                this.lampModeSf89FieldSpecified = value;
            }
        }
        
        public bool lampModeSf90 {
            get {
                return this.lampModeSf90Field;
            }
            set {
                this.lampModeSf90Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf90Specified {
            get {
                return this.lampModeSf90FieldSpecified;
            }
            set {
                this.lampModeSf90FieldSpecified = value;
            }
        }
        
        public bool lampModeSf91 {
            get {
                return this.lampModeSf91Field;
            }
            set {
                this.lampModeSf91Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf91Specified {
            get {
                return this.lampModeSf91FieldSpecified;
            }
            set {
                this.lampModeSf91FieldSpecified = value;
            }
        }
        
        public bool lampModeSf92 {
            get {
                return this.lampModeSf92Field;
            }
            set {
                this.lampModeSf92Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf92Specified {
            get {
                return this.lampModeSf92FieldSpecified;
            }
            set {
                this.lampModeSf92FieldSpecified = value;
            }
        }
        
        public bool lampModeSf93 {
            get {
                return this.lampModeSf93Field;
            }
            set {
                this.lampModeSf93Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf93Specified {
            get {
                return this.lampModeSf93FieldSpecified;
            }
            set {
                this.lampModeSf93FieldSpecified = value;
            }
        }
        
        public bool lampModeSf94 {
            get {
                return this.lampModeSf94Field;
            }
            set {
                this.lampModeSf94Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSf94Specified {
            get {
                return this.lampModeSf94FieldSpecified;
            }
            set {
                this.lampModeSf94FieldSpecified = value;
            }
        }
        
        public bool lampBrightnessNormal {
            get {
                return this.lampBrightnessNormalField;
            }
            set {
                this.lampBrightnessNormalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampBrightnessNormalSpecified {
            get {
                return this.lampBrightnessNormalFieldSpecified;
            }
            set {
                this.lampBrightnessNormalFieldSpecified = value;
            }
        }
        
        public bool lampBrightnessDim {
            get {
                return this.lampBrightnessDimField;
            }
            set {
                this.lampBrightnessDimField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampBrightnessDimSpecified {
            get {
                return this.lampBrightnessDimFieldSpecified;
            }
            set {
                this.lampBrightnessDimFieldSpecified = value;
            }
        }
        
        public bool lampBrightnessBright {
            get {
                return this.lampBrightnessBrightField;
            }
            set {
                this.lampBrightnessBrightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampBrightnessBrightSpecified {
            get {
                return this.lampBrightnessBrightFieldSpecified;
            }
            set {
                this.lampBrightnessBrightFieldSpecified = value;
            }
        }
        
        public bool lampColorNoColor {
            get {
                return this.lampColorNoColorField;
            }
            set {
                this.lampColorNoColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorNoColorSpecified {
            get {
                return this.lampColorNoColorFieldSpecified;
            }
            set {
                this.lampColorNoColorFieldSpecified = value;
            }
        }
        
        public bool lampColorRed {
            get {
                return this.lampColorRedField;
            }
            set {
                this.lampColorRedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorRedSpecified {
            get {
                return this.lampColorRedFieldSpecified;
            }
            set {
                this.lampColorRedFieldSpecified = value;
            }
        }
        
        public bool lampColorYellow {
            get {
                return this.lampColorYellowField;
            }
            set {
                this.lampColorYellowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorYellowSpecified {
            get {
                return this.lampColorYellowFieldSpecified;
            }
            set {
                this.lampColorYellowFieldSpecified = value;
            }
        }
        
        public bool lampColorGreen {
            get {
                return this.lampColorGreenField;
            }
            set {
                this.lampColorGreenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorGreenSpecified {
            get {
                return this.lampColorGreenFieldSpecified;
            }
            set {
                this.lampColorGreenFieldSpecified = value;
            }
        }
        
        public bool lampColorBlue {
            get {
                return this.lampColorBlueField;
            }
            set {
                this.lampColorBlueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorBlueSpecified {
            get {
                return this.lampColorBlueFieldSpecified;
            }
            set {
                this.lampColorBlueFieldSpecified = value;
            }
        }
        
        public bool lampColorReserved {
            get {
                return this.lampColorReservedField;
            }
            set {
                this.lampColorReservedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorReservedSpecified {
            get {
                return this.lampColorReservedFieldSpecified;
            }
            set {
                this.lampColorReservedFieldSpecified = value;
            }
        }
        
        public bool lampColorSf0 {
            get {
                return this.lampColorSf0Field;
            }
            set {
                this.lampColorSf0Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf0Specified {
            get {
                return this.lampColorSf0FieldSpecified;
            }
            set {
                this.lampColorSf0FieldSpecified = value;
            }
        }
        
        public bool lampColorSf1 {
            get {
                return this.lampColorSf1Field;
            }
            set {
                this.lampColorSf1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf1Specified {
            get {
                return this.lampColorSf1FieldSpecified;
            }
            set {
                this.lampColorSf1FieldSpecified = value;
            }
        }
        
        public bool lampColorSf2 {
            get {
                return this.lampColorSf2Field;
            }
            set {
                this.lampColorSf2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf2Specified {
            get {
                return this.lampColorSf2FieldSpecified;
            }
            set {
                this.lampColorSf2FieldSpecified = value;
            }
        }
        
        public bool lampColorSf3 {
            get {
                return this.lampColorSf3Field;
            }
            set {
                this.lampColorSf3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf3Specified {
            get {
                return this.lampColorSf3FieldSpecified;
            }
            set {
                this.lampColorSf3FieldSpecified = value;
            }
        }
        
        public bool lampColorSf4 {
            get {
                return this.lampColorSf4Field;
            }
            set {
                this.lampColorSf4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf4Specified {
            get {
                return this.lampColorSf4FieldSpecified;
            }
            set {
                this.lampColorSf4FieldSpecified = value;
            }
        }
        
        public bool lampColorSf5 {
            get {
                return this.lampColorSf5Field;
            }
            set {
                this.lampColorSf5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf5Specified {
            get {
                return this.lampColorSf5FieldSpecified;
            }
            set {
                this.lampColorSf5FieldSpecified = value;
            }
        }
        
        public bool lampColorSf6 {
            get {
                return this.lampColorSf6Field;
            }
            set {
                this.lampColorSf6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf6Specified {
            get {
                return this.lampColorSf6FieldSpecified;
            }
            set {
                this.lampColorSf6FieldSpecified = value;
            }
        }
        
        public bool lampColorSf7 {
            get {
                return this.lampColorSf7Field;
            }
            set {
                this.lampColorSf7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf7Specified {
            get {
                return this.lampColorSf7FieldSpecified;
            }
            set {
                this.lampColorSf7FieldSpecified = value;
            }
        }
        
        public bool lampColorSf8 {
            get {
                return this.lampColorSf8Field;
            }
            set {
                this.lampColorSf8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf8Specified {
            get {
                return this.lampColorSf8FieldSpecified;
            }
            set {
                this.lampColorSf8FieldSpecified = value;
            }
        }
        
        public bool lampColorSf9 {
            get {
                return this.lampColorSf9Field;
            }
            set {
                this.lampColorSf9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf9Specified {
            get {
                return this.lampColorSf9FieldSpecified;
            }
            set {
                this.lampColorSf9FieldSpecified = value;
            }
        }
        
        public bool lampColorSf10 {
            get {
                return this.lampColorSf10Field;
            }
            set {
                this.lampColorSf10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf10Specified {
            get {
                return this.lampColorSf10FieldSpecified;
            }
            set {
                this.lampColorSf10FieldSpecified = value;
            }
        }
        
        public bool lampColorSf11 {
            get {
                return this.lampColorSf11Field;
            }
            set {
                this.lampColorSf11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf11Specified {
            get {
                return this.lampColorSf11FieldSpecified;
            }
            set {
                this.lampColorSf11FieldSpecified = value;
            }
        }
        
        public bool lampColorSf12 {
            get {
                return this.lampColorSf12Field;
            }
            set {
                this.lampColorSf12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf12Specified {
            get {
                return this.lampColorSf12FieldSpecified;
            }
            set {
                this.lampColorSf12FieldSpecified = value;
            }
        }
        
        public bool lampColorSf13 {
            get {
                return this.lampColorSf13Field;
            }
            set {
                this.lampColorSf13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf13Specified {
            get {
                return this.lampColorSf13FieldSpecified;
            }
            set {
                this.lampColorSf13FieldSpecified = value;
            }
        }
        
        public bool lampColorSf14 {
            get {
                return this.lampColorSf14Field;
            }
            set {
                this.lampColorSf14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf14Specified {
            get {
                return this.lampColorSf14FieldSpecified;
            }
            set {
                this.lampColorSf14FieldSpecified = value;
            }
        }
        
        public bool lampColorSf15 {
            get {
                return this.lampColorSf15Field;
            }
            set {
                this.lampColorSf15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf15Specified {
            get {
                return this.lampColorSf15FieldSpecified;
            }
            set {
                this.lampColorSf15FieldSpecified = value;
            }
        }
        
        public bool lampColorSf16 {
            get {
                return this.lampColorSf16Field;
            }
            set {
                this.lampColorSf16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf16Specified {
            get {
                return this.lampColorSf16FieldSpecified;
            }
            set {
                this.lampColorSf16FieldSpecified = value;
            }
        }
        
        public bool lampColorSf17 {
            get {
                return this.lampColorSf17Field;
            }
            set {
                this.lampColorSf17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf17Specified {
            get {
                return this.lampColorSf17FieldSpecified;
            }
            set {
                this.lampColorSf17FieldSpecified = value;
            }
        }
        
        public bool lampColorSf18 {
            get {
                return this.lampColorSf18Field;
            }
            set {
                this.lampColorSf18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf18Specified {
            get {
                return this.lampColorSf18FieldSpecified;
            }
            set {
                this.lampColorSf18FieldSpecified = value;
            }
        }
        
        public bool lampColorSf19 {
            get {
                return this.lampColorSf19Field;
            }
            set {
                this.lampColorSf19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf19Specified {
            get {
                return this.lampColorSf19FieldSpecified;
            }
            set {
                this.lampColorSf19FieldSpecified = value;
            }
        }
        
        public bool lampColorSf20 {
            get {
                return this.lampColorSf20Field;
            }
            set {
                this.lampColorSf20Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf20Specified {
            get {
                return this.lampColorSf20FieldSpecified;
            }
            set {
                this.lampColorSf20FieldSpecified = value;
            }
        }
        
        public bool lampColorSf21 {
            get {
                return this.lampColorSf21Field;
            }
            set {
                this.lampColorSf21Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf21Specified {
            get {
                return this.lampColorSf21FieldSpecified;
            }
            set {
                this.lampColorSf21FieldSpecified = value;
            }
        }
        
        public bool lampColorSf22 {
            get {
                return this.lampColorSf22Field;
            }
            set {
                this.lampColorSf22Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf22Specified {
            get {
                return this.lampColorSf22FieldSpecified;
            }
            set {
                this.lampColorSf22FieldSpecified = value;
            }
        }
        
        public bool lampColorSf23 {
            get {
                return this.lampColorSf23Field;
            }
            set {
                this.lampColorSf23Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf23Specified {
            get {
                return this.lampColorSf23FieldSpecified;
            }
            set {
                this.lampColorSf23FieldSpecified = value;
            }
        }
        
        public bool lampColorSf24 {
            get {
                return this.lampColorSf24Field;
            }
            set {
                this.lampColorSf24Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf24Specified {
            get {
                return this.lampColorSf24FieldSpecified;
            }
            set {
                this.lampColorSf24FieldSpecified = value;
            }
        }
        
        public bool lampColorSf25 {
            get {
                return this.lampColorSf25Field;
            }
            set {
                this.lampColorSf25Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf25Specified {
            get {
                return this.lampColorSf25FieldSpecified;
            }
            set {
                this.lampColorSf25FieldSpecified = value;
            }
        }
        
        public bool lampColorSf26 {
            get {
                return this.lampColorSf26Field;
            }
            set {
                this.lampColorSf26Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf26Specified {
            get {
                return this.lampColorSf26FieldSpecified;
            }
            set {
                this.lampColorSf26FieldSpecified = value;
            }
        }
        
        public bool lampColorSf27 {
            get {
                return this.lampColorSf27Field;
            }
            set {
                this.lampColorSf27Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf27Specified {
            get {
                return this.lampColorSf27FieldSpecified;
            }
            set {
                this.lampColorSf27FieldSpecified = value;
            }
        }
        
        public bool lampColorSf28 {
            get {
                return this.lampColorSf28Field;
            }
            set {
                this.lampColorSf28Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf28Specified {
            get {
                return this.lampColorSf28FieldSpecified;
            }
            set {
                this.lampColorSf28FieldSpecified = value;
            }
        }
        
        public bool lampColorSf29 {
            get {
                return this.lampColorSf29Field;
            }
            set {
                this.lampColorSf29Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf29Specified {
            get {
                return this.lampColorSf29FieldSpecified;
            }
            set {
                this.lampColorSf29FieldSpecified = value;
            }
        }
        
        public bool lampColorSf30 {
            get {
                return this.lampColorSf30Field;
            }
            set {
                this.lampColorSf30Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf30Specified {
            get {
                return this.lampColorSf30FieldSpecified;
            }
            set {
                this.lampColorSf30FieldSpecified = value;
            }
        }
        
        public bool lampColorSf31 {
            get {
                return this.lampColorSf31Field;
            }
            set {
                this.lampColorSf31Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf31Specified {
            get {
                return this.lampColorSf31FieldSpecified;
            }
            set {
                this.lampColorSf31FieldSpecified = value;
            }
        }
        
        public bool lampColorSf32 {
            get {
                return this.lampColorSf32Field;
            }
            set {
                this.lampColorSf32Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf32Specified {
            get {
                return this.lampColorSf32FieldSpecified;
            }
            set {
                this.lampColorSf32FieldSpecified = value;
            }
        }
        
        public bool lampColorSf33 {
            get {
                return this.lampColorSf33Field;
            }
            set {
                this.lampColorSf33Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf33Specified {
            get {
                return this.lampColorSf33FieldSpecified;
            }
            set {
                this.lampColorSf33FieldSpecified = value;
            }
        }
        
        public bool lampColorSf34 {
            get {
                return this.lampColorSf34Field;
            }
            set {
                this.lampColorSf34Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf34Specified {
            get {
                return this.lampColorSf34FieldSpecified;
            }
            set {
                this.lampColorSf34FieldSpecified = value;
            }
        }
        
        public bool lampColorSf35 {
            get {
                return this.lampColorSf35Field;
            }
            set {
                this.lampColorSf35Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf35Specified {
            get {
                return this.lampColorSf35FieldSpecified;
            }
            set {
                this.lampColorSf35FieldSpecified = value;
            }
        }
        
        public bool lampColorSf36 {
            get {
                return this.lampColorSf36Field;
            }
            set {
                this.lampColorSf36Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf36Specified {
            get {
                return this.lampColorSf36FieldSpecified;
            }
            set {
                this.lampColorSf36FieldSpecified = value;
            }
        }
        
        public bool lampColorSf37 {
            get {
                return this.lampColorSf37Field;
            }
            set {
                this.lampColorSf37Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf37Specified {
            get {
                return this.lampColorSf37FieldSpecified;
            }
            set {
                this.lampColorSf37FieldSpecified = value;
            }
        }
        
        public bool lampColorSf38 {
            get {
                return this.lampColorSf38Field;
            }
            set {
                this.lampColorSf38Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf38Specified {
            get {
                return this.lampColorSf38FieldSpecified;
            }
            set {
                this.lampColorSf38FieldSpecified = value;
            }
        }
        
        public bool lampColorSf39 {
            get {
                return this.lampColorSf39Field;
            }
            set {
                this.lampColorSf39Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf39Specified {
            get {
                return this.lampColorSf39FieldSpecified;
            }
            set {
                this.lampColorSf39FieldSpecified = value;
            }
        }
        
        public bool lampColorSf40 {
            get {
                return this.lampColorSf40Field;
            }
            set {
                this.lampColorSf40Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf40Specified {
            get {
                return this.lampColorSf40FieldSpecified;
            }
            set {
                this.lampColorSf40FieldSpecified = value;
            }
        }
        
        public bool lampColorSf41 {
            get {
                return this.lampColorSf41Field;
            }
            set {
                this.lampColorSf41Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf41Specified {
            get {
                return this.lampColorSf41FieldSpecified;
            }
            set {
                this.lampColorSf41FieldSpecified = value;
            }
        }
        
        public bool lampColorSf42 {
            get {
                return this.lampColorSf42Field;
            }
            set {
                this.lampColorSf42Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf42Specified {
            get {
                return this.lampColorSf42FieldSpecified;
            }
            set {
                this.lampColorSf42FieldSpecified = value;
            }
        }
        
        public bool lampColorSf43 {
            get {
                return this.lampColorSf43Field;
            }
            set {
                this.lampColorSf43Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf43Specified {
            get {
                return this.lampColorSf43FieldSpecified;
            }
            set {
                this.lampColorSf43FieldSpecified = value;
            }
        }
        
        public bool lampColorSf44 {
            get {
                return this.lampColorSf44Field;
            }
            set {
                this.lampColorSf44Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf44Specified {
            get {
                return this.lampColorSf44FieldSpecified;
            }
            set {
                this.lampColorSf44FieldSpecified = value;
            }
        }
        
        public bool lampColorSf45 {
            get {
                return this.lampColorSf45Field;
            }
            set {
                this.lampColorSf45Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf45Specified {
            get {
                return this.lampColorSf45FieldSpecified;
            }
            set {
                this.lampColorSf45FieldSpecified = value;
            }
        }
        
        public bool lampColorSf46 {
            get {
                return this.lampColorSf46Field;
            }
            set {
                this.lampColorSf46Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf46Specified {
            get {
                return this.lampColorSf46FieldSpecified;
            }
            set {
                this.lampColorSf46FieldSpecified = value;
            }
        }
        
        public bool lampColorSf47 {
            get {
                return this.lampColorSf47Field;
            }
            set {
                this.lampColorSf47Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf47Specified {
            get {
                return this.lampColorSf47FieldSpecified;
            }
            set {
                this.lampColorSf47FieldSpecified = value;
            }
        }
        
        public bool lampColorSf48 {
            get {
                return this.lampColorSf48Field;
            }
            set {
                this.lampColorSf48Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf48Specified {
            get {
                return this.lampColorSf48FieldSpecified;
            }
            set {
                this.lampColorSf48FieldSpecified = value;
            }
        }
        
        public bool lampColorSf49 {
            get {
                return this.lampColorSf49Field;
            }
            set {
                this.lampColorSf49Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf49Specified {
            get {
                return this.lampColorSf49FieldSpecified;
            }
            set {
                this.lampColorSf49FieldSpecified = value;
            }
        }
        
        public bool lampColorSf50 {
            get {
                return this.lampColorSf50Field;
            }
            set {
                this.lampColorSf50Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf50Specified {
            get {
                return this.lampColorSf50FieldSpecified;
            }
            set {
                this.lampColorSf50FieldSpecified = value;
            }
        }
        
        public bool lampColorSf51 {
            get {
                return this.lampColorSf51Field;
            }
            set {
                this.lampColorSf51Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf51Specified {
            get {
                return this.lampColorSf51FieldSpecified;
            }
            set {
                this.lampColorSf51FieldSpecified = value;
            }
        }
        
        public bool lampColorSf52 {
            get {
                return this.lampColorSf52Field;
            }
            set {
                this.lampColorSf52Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf52Specified {
            get {
                return this.lampColorSf52FieldSpecified;
            }
            set {
                this.lampColorSf52FieldSpecified = value;
            }
        }
        
        public bool lampColorSf53 {
            get {
                return this.lampColorSf53Field;
            }
            set {
                this.lampColorSf53Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf53Specified {
            get {
                return this.lampColorSf53FieldSpecified;
            }
            set {
                this.lampColorSf53FieldSpecified = value;
            }
        }
        
        public bool lampColorSf54 {
            get {
                return this.lampColorSf54Field;
            }
            set {
                this.lampColorSf54Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf54Specified {
            get {
                return this.lampColorSf54FieldSpecified;
            }
            set {
                this.lampColorSf54FieldSpecified = value;
            }
        }
        
        public bool lampColorSf55 {
            get {
                return this.lampColorSf55Field;
            }
            set {
                this.lampColorSf55Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf55Specified {
            get {
                return this.lampColorSf55FieldSpecified;
            }
            set {
                this.lampColorSf55FieldSpecified = value;
            }
        }
        
        public bool lampColorSf56 {
            get {
                return this.lampColorSf56Field;
            }
            set {
                this.lampColorSf56Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf56Specified {
            get {
                return this.lampColorSf56FieldSpecified;
            }
            set {
                this.lampColorSf56FieldSpecified = value;
            }
        }
        
        public bool lampColorSf57 {
            get {
                return this.lampColorSf57Field;
            }
            set {
                this.lampColorSf57Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf57Specified {
            get {
                return this.lampColorSf57FieldSpecified;
            }
            set {
                this.lampColorSf57FieldSpecified = value;
            }
        }
        
        public bool lampColorSf58 {
            get {
                return this.lampColorSf58Field;
            }
            set {
                this.lampColorSf58Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf58Specified {
            get {
                return this.lampColorSf58FieldSpecified;
            }
            set {
                this.lampColorSf58FieldSpecified = value;
            }
        }
        
        public bool lampColorSf59 {
            get {
                return this.lampColorSf59Field;
            }
            set {
                this.lampColorSf59Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf59Specified {
            get {
                return this.lampColorSf59FieldSpecified;
            }
            set {
                this.lampColorSf59FieldSpecified = value;
            }
        }
        
        public bool lampColorSf60 {
            get {
                return this.lampColorSf60Field;
            }
            set {
                this.lampColorSf60Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf60Specified {
            get {
                return this.lampColorSf60FieldSpecified;
            }
            set {
                this.lampColorSf60FieldSpecified = value;
            }
        }
        
        public bool lampColorSf61 {
            get {
                return this.lampColorSf61Field;
            }
            set {
                this.lampColorSf61Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf61Specified {
            get {
                return this.lampColorSf61FieldSpecified;
            }
            set {
                this.lampColorSf61FieldSpecified = value;
            }
        }
        
        public bool lampColorSf62 {
            get {
                return this.lampColorSf62Field;
            }
            set {
                this.lampColorSf62Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf62Specified {
            get {
                return this.lampColorSf62FieldSpecified;
            }
            set {
                this.lampColorSf62FieldSpecified = value;
            }
        }
        
        public bool lampColorSf63 {
            get {
                return this.lampColorSf63Field;
            }
            set {
                this.lampColorSf63Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf63Specified {
            get {
                return this.lampColorSf63FieldSpecified;
            }
            set {
                this.lampColorSf63FieldSpecified = value;
            }
        }
        
        public bool lampColorSf64 {
            get {
                return this.lampColorSf64Field;
            }
            set {
                this.lampColorSf64Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf64Specified {
            get {
                return this.lampColorSf64FieldSpecified;
            }
            set {
                this.lampColorSf64FieldSpecified = value;
            }
        }
        
        public bool lampColorSf65 {
            get {
                return this.lampColorSf65Field;
            }
            set {
                this.lampColorSf65Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf65Specified {
            get {
                return this.lampColorSf65FieldSpecified;
            }
            set {
                this.lampColorSf65FieldSpecified = value;
            }
        }
        
        public bool lampColorSf66 {
            get {
                return this.lampColorSf66Field;
            }
            set {
                this.lampColorSf66Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf66Specified {
            get {
                return this.lampColorSf66FieldSpecified;
            }
            set {
                this.lampColorSf66FieldSpecified = value;
            }
        }
        
        public bool lampColorSf67 {
            get {
                return this.lampColorSf67Field;
            }
            set {
                this.lampColorSf67Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf67Specified {
            get {
                return this.lampColorSf67FieldSpecified;
            }
            set {
                this.lampColorSf67FieldSpecified = value;
            }
        }
        
        public bool lampColorSf68 {
            get {
                return this.lampColorSf68Field;
            }
            set {
                this.lampColorSf68Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf68Specified {
            get {
                return this.lampColorSf68FieldSpecified;
            }
            set {
                this.lampColorSf68FieldSpecified = value;
            }
        }
        
        public bool lampColorSf69 {
            get {
                return this.lampColorSf69Field;
            }
            set {
                this.lampColorSf69Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf69Specified {
            get {
                return this.lampColorSf69FieldSpecified;
            }
            set {
                this.lampColorSf69FieldSpecified = value;
            }
        }
        
        public bool lampColorSf70 {
            get {
                return this.lampColorSf70Field;
            }
            set {
                this.lampColorSf70Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf70Specified {
            get {
                return this.lampColorSf70FieldSpecified;
            }
            set {
                this.lampColorSf70FieldSpecified = value;
            }
        }
        
        public bool lampColorSf71 {
            get {
                return this.lampColorSf71Field;
            }
            set {
                this.lampColorSf71Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf71Specified {
            get {
                return this.lampColorSf71FieldSpecified;
            }
            set {
                this.lampColorSf71FieldSpecified = value;
            }
        }
        
        public bool lampColorSf72 {
            get {
                return this.lampColorSf72Field;
            }
            set {
                this.lampColorSf72Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf72Specified {
            get {
                return this.lampColorSf72FieldSpecified;
            }
            set {
                this.lampColorSf72FieldSpecified = value;
            }
        }
        
        public bool lampColorSf73 {
            get {
                return this.lampColorSf73Field;
            }
            set {
                this.lampColorSf73Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf73Specified {
            get {
                return this.lampColorSf73FieldSpecified;
            }
            set {
                this.lampColorSf73FieldSpecified = value;
            }
        }
        
        public bool lampColorSf74 {
            get {
                return this.lampColorSf74Field;
            }
            set {
                this.lampColorSf74Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf74Specified {
            get {
                return this.lampColorSf74FieldSpecified;
            }
            set {
                this.lampColorSf74FieldSpecified = value;
            }
        }
        
        public bool lampColorSf75 {
            get {
                return this.lampColorSf75Field;
            }
            set {
                this.lampColorSf75Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf75Specified {
            get {
                return this.lampColorSf75FieldSpecified;
            }
            set {
                this.lampColorSf75FieldSpecified = value;
            }
        }
        
        public bool lampColorSf76 {
            get {
                return this.lampColorSf76Field;
            }
            set {
                this.lampColorSf76Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf76Specified {
            get {
                return this.lampColorSf76FieldSpecified;
            }
            set {
                this.lampColorSf76FieldSpecified = value;
            }
        }
        
        public bool lampColorSf77 {
            get {
                return this.lampColorSf77Field;
            }
            set {
                this.lampColorSf77Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf77Specified {
            get {
                return this.lampColorSf77FieldSpecified;
            }
            set {
                this.lampColorSf77FieldSpecified = value;
            }
        }
        
        public bool lampColorSf78 {
            get {
                return this.lampColorSf78Field;
            }
            set {
                this.lampColorSf78Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf78Specified {
            get {
                return this.lampColorSf78FieldSpecified;
            }
            set {
                this.lampColorSf78FieldSpecified = value;
            }
        }
        
        public bool lampColorSf79 {
            get {
                return this.lampColorSf79Field;
            }
            set {
                this.lampColorSf79Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf79Specified {
            get {
                return this.lampColorSf79FieldSpecified;
            }
            set {
                this.lampColorSf79FieldSpecified = value;
            }
        }
        
        public bool lampColorSf80 {
            get {
                return this.lampColorSf80Field;
            }
            set {
                this.lampColorSf80Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf80Specified {
            get {
                return this.lampColorSf80FieldSpecified;
            }
            set {
                this.lampColorSf80FieldSpecified = value;
            }
        }
        
        public bool lampColorSf81 {
            get {
                return this.lampColorSf81Field;
            }
            set {
                this.lampColorSf81Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf81Specified {
            get {
                return this.lampColorSf81FieldSpecified;
            }
            set {
                this.lampColorSf81FieldSpecified = value;
            }
        }
        
        public bool lampColorSf82 {
            get {
                return this.lampColorSf82Field;
            }
            set {
                this.lampColorSf82Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf82Specified {
            get {
                return this.lampColorSf82FieldSpecified;
            }
            set {
                this.lampColorSf82FieldSpecified = value;
            }
        }
        
        public bool lampColorSf83 {
            get {
                return this.lampColorSf83Field;
            }
            set {
                this.lampColorSf83Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf83Specified {
            get {
                return this.lampColorSf83FieldSpecified;
            }
            set {
                this.lampColorSf83FieldSpecified = value;
            }
        }
        
        public bool lampColorSf84 {
            get {
                return this.lampColorSf84Field;
            }
            set {
                this.lampColorSf84Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf84Specified {
            get {
                return this.lampColorSf84FieldSpecified;
            }
            set {
                this.lampColorSf84FieldSpecified = value;
            }
        }
        
        public bool lampColorSf85 {
            get {
                return this.lampColorSf85Field;
            }
            set {
                this.lampColorSf85Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf85Specified {
            get {
                return this.lampColorSf85FieldSpecified;
            }
            set {
                this.lampColorSf85FieldSpecified = value;
            }
        }
        
        public bool lampColorSf86 {
            get {
                return this.lampColorSf86Field;
            }
            set {
                this.lampColorSf86Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf86Specified {
            get {
                return this.lampColorSf86FieldSpecified;
            }
            set {
                this.lampColorSf86FieldSpecified = value;
            }
        }
        
        public bool lampColorSf87 {
            get {
                return this.lampColorSf87Field;
            }
            set {
                this.lampColorSf87Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf87Specified {
            get {
                return this.lampColorSf87FieldSpecified;
            }
            set {
                this.lampColorSf87FieldSpecified = value;
            }
        }
        
        public bool lampColorSf88 {
            get {
                return this.lampColorSf88Field;
            }
            set {
                this.lampColorSf88Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf88Specified {
            get {
                return this.lampColorSf88FieldSpecified;
            }
            set {
                this.lampColorSf88FieldSpecified = value;
            }
        }
        
        public bool lampColorSf89 {
            get {
                return this.lampColorSf89Field;
            }
            set {
                this.lampColorSf89Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf89Specified {
            get {
                return this.lampColorSf89FieldSpecified;
            }
            set {
                this.lampColorSf89FieldSpecified = value;
            }
        }
        
        public bool lampColorSf90 {
            get {
                return this.lampColorSf90Field;
            }
            set {
                this.lampColorSf90Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf90Specified {
            get {
                return this.lampColorSf90FieldSpecified;
            }
            set {
                this.lampColorSf90FieldSpecified = value;
            }
        }
        
        public bool lampColorSf91 {
            get {
                return this.lampColorSf91Field;
            }
            set {
                this.lampColorSf91Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf91Specified {
            get {
                return this.lampColorSf91FieldSpecified;
            }
            set {
                this.lampColorSf91FieldSpecified = value;
            }
        }
        
        public bool lampColorSf92 {
            get {
                return this.lampColorSf92Field;
            }
            set {
                this.lampColorSf92Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf92Specified {
            get {
                return this.lampColorSf92FieldSpecified;
            }
            set {
                this.lampColorSf92FieldSpecified = value;
            }
        }
        
        public bool lampColorSf93 {
            get {
                return this.lampColorSf93Field;
            }
            set {
                this.lampColorSf93Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf93Specified {
            get {
                return this.lampColorSf93FieldSpecified;
            }
            set {
                this.lampColorSf93FieldSpecified = value;
            }
        }
        
        public bool lampColorSf94 {
            get {
                return this.lampColorSf94Field;
            }
            set {
                this.lampColorSf94Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampColorSf94Specified {
            get {
                return this.lampColorSf94FieldSpecified;
            }
            set {
                this.lampColorSf94FieldSpecified = value;
            }
        }

        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
    }
}
