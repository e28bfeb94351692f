namespace CCRCustomReportSchedulerTask.customReportingService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class vwCustomReportingCall : EntityObject {
        
        private string s12Field;
        
        private string s13Field;
        
        private string s14Field;
        
        private string s15Field;
        
        private System.Nullable<System.DateTime> s16Field;
        
        private System.Nullable<System.DateTime> s17Field;
        
        private string s8Field;
        
        private System.Nullable<System.DateTime> s9Field;
        
        private System.Nullable<System.DateTime> s10Field;
        
        private string s11Field;
        
        private short s18Field;
        
        private string s19Field;
        
        private string s20Field;
        
        private string s21Field;
        
        private string s22Field;
        
        private int s23Field;
        
        private System.DateTime s24Field;
        
        private System.Nullable<long> s25Field;
        
        private bool s26Field;
        
        private bool s27Field;
        
        private System.Nullable<System.DateTime> s28Field;
        
        private string s1Field;
        
        private string s2Field;
        
        private string s3Field;
        
        private System.Nullable<System.DateTime> s4Field;
        
        private System.DateTime s5Field;
        
        private System.Nullable<System.DateTime> s6Field;
        
        private string s7Field;
        
        private System.Nullable<int> i2Field;
        
        private long i4Field;
        
        private int i1Field;
        
        private System.Nullable<int> i3Field;
        
        private System.Nullable<System.DateTime> s80Field;
        
        private string s81Field;
        
        private System.Nullable<short> s82Field;
        
        private bool s83Field;
        
        private bool s84Field;
        
        private bool s85Field;
        
        private bool s86Field;
        
        private bool s87Field;
        
        private bool s88Field;
        
        private bool s89Field;
        
        private bool s90Field;
        
        private bool s91Field;
        
        private System.Nullable<int> s92Field;
        
        private int s93Field;
        
        private System.Nullable<int> s94Field;
        
        private System.Nullable<int> s95Field;
        
        private System.Nullable<int> s96Field;
        
        private System.Nullable<int> s97Field;
        
        private System.Nullable<int> s98Field;
        
        private System.Nullable<int> s99Field;
        
        private int s79Field;
        
        private System.Nullable<int> i30Field;
        
        private System.Nullable<int> i31Field;
        
        private string s74Field;
        
        private string s75Field;
        
        private System.Nullable<int> s76Field;
        
        private System.Nullable<System.DateTime> s77Field;
        
        private string d2Field;
        
        private string d4Field;
        
        private string d52Field;
        
        private string d20Field;
        
        private string d21Field;
        
        private string d22Field;
        
        private string d23Field;
        
        private string d24Field;
        
        private string d25Field;
        
        private long d30Field;
        
        private long d31Field;
        
        private string c70Field;
        
        private string c71Field;
        
        private string c72Field;
        
        private string c73Field;
        
        private string c75Field;
        
        private string c76Field;
        
        private string c78Field;
        
        private string c79Field;
        
        private string c92Field;
        
        private string d54Field;
        
        private string d55Field;
        
        private string d56Field;
        
        private string d57Field;
        
        private string d62Field;
        
        private string d60Field;
        
        private string d61Field;
        
        private long c2Field;
        
        private long c3Field;
        
        private long c4Field;
        
        private long c5Field;
        
        private long c6Field;
        
        private long c7Field;
        
        private long c8Field;
        
        private long c9Field;
        
        private long c10Field;
        
        private long c94Field;
        
        private long c95Field;
        
        private long c11Field;
        
        private long c12Field;
        
        private long c13Field;
        
        private long c14Field;
        
        private long c15Field;
        
        private long c16Field;
        
        private long c17Field;
        
        private long c96Field;
        
        private long c97Field;
        
        private string c29Field;
        
        private string c30Field;
        
        private string c31Field;
        
        private string c32Field;
        
        private string c33Field;
        
        private string c34Field;
        
        private string c35Field;
        
        private string c36Field;
        
        private string c37Field;
        
        private string c38Field;
        
        private string c39Field;
        
        private string c40Field;
        
        private string c41Field;
        
        private string c42Field;
        
        private string c43Field;
        
        private string c44Field;
        
        private string c45Field;
        
        private string c46Field;
        
        private string c47Field;
        
        private string c48Field;
        
        private long c61Field;
        
        private long c62Field;
        
        private double c86Field;
        
        private string c87Field;
        
        private long c63Field;
        
        private double c82Field;
        
        private string c100Field;
        
        private string c101Field;
        
        private long c102Field;
        
        private long c103Field;
        
        private long c104Field;
        
        private string c105Field;
        
        private string c106Field;
        
        private string c107Field;
        
        private string c108Field;
        
        private string c109Field;
        
        private string c110Field;
        
        private double c111Field;
        
        private long c112Field;
        
        private long c113Field;
        
        private long c114Field;
        
        private long c115Field;
        
        private long c116Field;
        
        private long c134Field;
        
        private long c135Field;
        
        private long c136Field;
        
        private long c137Field;
        
        private long c138Field;
        
        private long c139Field;
        
        private long c140Field;
        
        private long c148Field;
        
        private long c149Field;
        
        private long c150Field;
        
        private long c151Field;
        
        private long c152Field;
        
        private long c153Field;
        
        private long c154Field;
        
        private long c155Field;
        
        private long c156Field;
        
        private long c157Field;
        
        private long c158Field;
        
        private long c159Field;
        
        private long c160Field;
        
        private long c161Field;
        
        private long c177Field;
        
        private float d40Field;
        
        private float d41Field;
        
        private float d42Field;
        
        private float d43Field;
        
        private float d65Field;
        
        private string d50Field;
        
        private string d51Field;
        
        private int d63Field;
        
        private string d64Field;
        
        private bool lField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string s12 {
            get {
                return this.s12Field;
            }
            set {
                this.s12Field = value;
                this.RaisePropertyChanged("s12");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string s13 {
            get {
                return this.s13Field;
            }
            set {
                this.s13Field = value;
                this.RaisePropertyChanged("s13");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string s14 {
            get {
                return this.s14Field;
            }
            set {
                this.s14Field = value;
                this.RaisePropertyChanged("s14");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string s15 {
            get {
                return this.s15Field;
            }
            set {
                this.s15Field = value;
                this.RaisePropertyChanged("s15");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> s16 {
            get {
                return this.s16Field;
            }
            set {
                this.s16Field = value;
                this.RaisePropertyChanged("s16");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> s17 {
            get {
                return this.s17Field;
            }
            set {
                this.s17Field = value;
                this.RaisePropertyChanged("s17");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string s8 {
            get {
                return this.s8Field;
            }
            set {
                this.s8Field = value;
                this.RaisePropertyChanged("s8");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> s9 {
            get {
                return this.s9Field;
            }
            set {
                this.s9Field = value;
                this.RaisePropertyChanged("s9");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> s10 {
            get {
                return this.s10Field;
            }
            set {
                this.s10Field = value;
                this.RaisePropertyChanged("s10");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string s11 {
            get {
                return this.s11Field;
            }
            set {
                this.s11Field = value;
                this.RaisePropertyChanged("s11");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public short s18 {
            get {
                return this.s18Field;
            }
            set {
                this.s18Field = value;
                this.RaisePropertyChanged("s18");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string s19 {
            get {
                return this.s19Field;
            }
            set {
                this.s19Field = value;
                this.RaisePropertyChanged("s19");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string s20 {
            get {
                return this.s20Field;
            }
            set {
                this.s20Field = value;
                this.RaisePropertyChanged("s20");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string s21 {
            get {
                return this.s21Field;
            }
            set {
                this.s21Field = value;
                this.RaisePropertyChanged("s21");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string s22 {
            get {
                return this.s22Field;
            }
            set {
                this.s22Field = value;
                this.RaisePropertyChanged("s22");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int s23 {
            get {
                return this.s23Field;
            }
            set {
                this.s23Field = value;
                this.RaisePropertyChanged("s23");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public System.DateTime s24 {
            get {
                return this.s24Field;
            }
            set {
                this.s24Field = value;
                this.RaisePropertyChanged("s24");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<long> s25 {
            get {
                return this.s25Field;
            }
            set {
                this.s25Field = value;
                this.RaisePropertyChanged("s25");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool s26 {
            get {
                return this.s26Field;
            }
            set {
                this.s26Field = value;
                this.RaisePropertyChanged("s26");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool s27 {
            get {
                return this.s27Field;
            }
            set {
                this.s27Field = value;
                this.RaisePropertyChanged("s27");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<System.DateTime> s28 {
            get {
                return this.s28Field;
            }
            set {
                this.s28Field = value;
                this.RaisePropertyChanged("s28");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string s1 {
            get {
                return this.s1Field;
            }
            set {
                this.s1Field = value;
                this.RaisePropertyChanged("s1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string s2 {
            get {
                return this.s2Field;
            }
            set {
                this.s2Field = value;
                this.RaisePropertyChanged("s2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string s3 {
            get {
                return this.s3Field;
            }
            set {
                this.s3Field = value;
                this.RaisePropertyChanged("s3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<System.DateTime> s4 {
            get {
                return this.s4Field;
            }
            set {
                this.s4Field = value;
                this.RaisePropertyChanged("s4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public System.DateTime s5 {
            get {
                return this.s5Field;
            }
            set {
                this.s5Field = value;
                this.RaisePropertyChanged("s5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<System.DateTime> s6 {
            get {
                return this.s6Field;
            }
            set {
                this.s6Field = value;
                this.RaisePropertyChanged("s6");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string s7 {
            get {
                return this.s7Field;
            }
            set {
                this.s7Field = value;
                this.RaisePropertyChanged("s7");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<int> i2 {
            get {
                return this.i2Field;
            }
            set {
                this.i2Field = value;
                this.RaisePropertyChanged("i2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public long i4 {
            get {
                return this.i4Field;
            }
            set {
                this.i4Field = value;
                this.RaisePropertyChanged("i4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public int i1 {
            get {
                return this.i1Field;
            }
            set {
                this.i1Field = value;
                this.RaisePropertyChanged("i1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<int> i3 {
            get {
                return this.i3Field;
            }
            set {
                this.i3Field = value;
                this.RaisePropertyChanged("i3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<System.DateTime> s80 {
            get {
                return this.s80Field;
            }
            set {
                this.s80Field = value;
                this.RaisePropertyChanged("s80");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string s81 {
            get {
                return this.s81Field;
            }
            set {
                this.s81Field = value;
                this.RaisePropertyChanged("s81");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<short> s82 {
            get {
                return this.s82Field;
            }
            set {
                this.s82Field = value;
                this.RaisePropertyChanged("s82");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public bool s83 {
            get {
                return this.s83Field;
            }
            set {
                this.s83Field = value;
                this.RaisePropertyChanged("s83");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public bool s84 {
            get {
                return this.s84Field;
            }
            set {
                this.s84Field = value;
                this.RaisePropertyChanged("s84");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public bool s85 {
            get {
                return this.s85Field;
            }
            set {
                this.s85Field = value;
                this.RaisePropertyChanged("s85");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public bool s86 {
            get {
                return this.s86Field;
            }
            set {
                this.s86Field = value;
                this.RaisePropertyChanged("s86");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public bool s87 {
            get {
                return this.s87Field;
            }
            set {
                this.s87Field = value;
                this.RaisePropertyChanged("s87");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public bool s88 {
            get {
                return this.s88Field;
            }
            set {
                this.s88Field = value;
                this.RaisePropertyChanged("s88");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public bool s89 {
            get {
                return this.s89Field;
            }
            set {
                this.s89Field = value;
                this.RaisePropertyChanged("s89");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public bool s90 {
            get {
                return this.s90Field;
            }
            set {
                this.s90Field = value;
                this.RaisePropertyChanged("s90");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public bool s91 {
            get {
                return this.s91Field;
            }
            set {
                this.s91Field = value;
                this.RaisePropertyChanged("s91");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public System.Nullable<int> s92 {
            get {
                return this.s92Field;
            }
            set {
                this.s92Field = value;
                this.RaisePropertyChanged("s92");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public int s93 {
            get {
                return this.s93Field;
            }
            set {
                this.s93Field = value;
                this.RaisePropertyChanged("s93");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public System.Nullable<int> s94 {
            get {
                return this.s94Field;
            }
            set {
                this.s94Field = value;
                this.RaisePropertyChanged("s94");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<int> s95 {
            get {
                return this.s95Field;
            }
            set {
                this.s95Field = value;
                this.RaisePropertyChanged("s95");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public System.Nullable<int> s96 {
            get {
                return this.s96Field;
            }
            set {
                this.s96Field = value;
                this.RaisePropertyChanged("s96");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<int> s97 {
            get {
                return this.s97Field;
            }
            set {
                this.s97Field = value;
                this.RaisePropertyChanged("s97");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<int> s98 {
            get {
                return this.s98Field;
            }
            set {
                this.s98Field = value;
                this.RaisePropertyChanged("s98");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public System.Nullable<int> s99 {
            get {
                return this.s99Field;
            }
            set {
                this.s99Field = value;
                this.RaisePropertyChanged("s99");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public int s79 {
            get {
                return this.s79Field;
            }
            set {
                this.s79Field = value;
                this.RaisePropertyChanged("s79");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public System.Nullable<int> i30 {
            get {
                return this.i30Field;
            }
            set {
                this.i30Field = value;
                this.RaisePropertyChanged("i30");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public System.Nullable<int> i31 {
            get {
                return this.i31Field;
            }
            set {
                this.i31Field = value;
                this.RaisePropertyChanged("i31");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string s74 {
            get {
                return this.s74Field;
            }
            set {
                this.s74Field = value;
                this.RaisePropertyChanged("s74");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public string s75 {
            get {
                return this.s75Field;
            }
            set {
                this.s75Field = value;
                this.RaisePropertyChanged("s75");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public System.Nullable<int> s76 {
            get {
                return this.s76Field;
            }
            set {
                this.s76Field = value;
                this.RaisePropertyChanged("s76");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public System.Nullable<System.DateTime> s77 {
            get {
                return this.s77Field;
            }
            set {
                this.s77Field = value;
                this.RaisePropertyChanged("s77");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public string d2 {
            get {
                return this.d2Field;
            }
            set {
                this.d2Field = value;
                this.RaisePropertyChanged("d2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public string d4 {
            get {
                return this.d4Field;
            }
            set {
                this.d4Field = value;
                this.RaisePropertyChanged("d4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public string d52 {
            get {
                return this.d52Field;
            }
            set {
                this.d52Field = value;
                this.RaisePropertyChanged("d52");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public string d20 {
            get {
                return this.d20Field;
            }
            set {
                this.d20Field = value;
                this.RaisePropertyChanged("d20");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public string d21 {
            get {
                return this.d21Field;
            }
            set {
                this.d21Field = value;
                this.RaisePropertyChanged("d21");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public string d22 {
            get {
                return this.d22Field;
            }
            set {
                this.d22Field = value;
                this.RaisePropertyChanged("d22");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public string d23 {
            get {
                return this.d23Field;
            }
            set {
                this.d23Field = value;
                this.RaisePropertyChanged("d23");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public string d24 {
            get {
                return this.d24Field;
            }
            set {
                this.d24Field = value;
                this.RaisePropertyChanged("d24");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public string d25 {
            get {
                return this.d25Field;
            }
            set {
                this.d25Field = value;
                this.RaisePropertyChanged("d25");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=68)]
        public long d30 {
            get {
                return this.d30Field;
            }
            set {
                this.d30Field = value;
                this.RaisePropertyChanged("d30");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=69)]
        public long d31 {
            get {
                return this.d31Field;
            }
            set {
                this.d31Field = value;
                this.RaisePropertyChanged("d31");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public string c70 {
            get {
                return this.c70Field;
            }
            set {
                this.c70Field = value;
                this.RaisePropertyChanged("c70");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public string c71 {
            get {
                return this.c71Field;
            }
            set {
                this.c71Field = value;
                this.RaisePropertyChanged("c71");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        public string c72 {
            get {
                return this.c72Field;
            }
            set {
                this.c72Field = value;
                this.RaisePropertyChanged("c72");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
        public string c73 {
            get {
                return this.c73Field;
            }
            set {
                this.c73Field = value;
                this.RaisePropertyChanged("c73");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        public string c75 {
            get {
                return this.c75Field;
            }
            set {
                this.c75Field = value;
                this.RaisePropertyChanged("c75");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        public string c76 {
            get {
                return this.c76Field;
            }
            set {
                this.c76Field = value;
                this.RaisePropertyChanged("c76");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        public string c78 {
            get {
                return this.c78Field;
            }
            set {
                this.c78Field = value;
                this.RaisePropertyChanged("c78");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        public string c79 {
            get {
                return this.c79Field;
            }
            set {
                this.c79Field = value;
                this.RaisePropertyChanged("c79");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        public string c92 {
            get {
                return this.c92Field;
            }
            set {
                this.c92Field = value;
                this.RaisePropertyChanged("c92");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        public string d54 {
            get {
                return this.d54Field;
            }
            set {
                this.d54Field = value;
                this.RaisePropertyChanged("d54");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        public string d55 {
            get {
                return this.d55Field;
            }
            set {
                this.d55Field = value;
                this.RaisePropertyChanged("d55");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        public string d56 {
            get {
                return this.d56Field;
            }
            set {
                this.d56Field = value;
                this.RaisePropertyChanged("d56");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
        public string d57 {
            get {
                return this.d57Field;
            }
            set {
                this.d57Field = value;
                this.RaisePropertyChanged("d57");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        public string d62 {
            get {
                return this.d62Field;
            }
            set {
                this.d62Field = value;
                this.RaisePropertyChanged("d62");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=84)]
        public string d60 {
            get {
                return this.d60Field;
            }
            set {
                this.d60Field = value;
                this.RaisePropertyChanged("d60");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        public string d61 {
            get {
                return this.d61Field;
            }
            set {
                this.d61Field = value;
                this.RaisePropertyChanged("d61");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=86)]
        public long c2 {
            get {
                return this.c2Field;
            }
            set {
                this.c2Field = value;
                this.RaisePropertyChanged("c2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=87)]
        public long c3 {
            get {
                return this.c3Field;
            }
            set {
                this.c3Field = value;
                this.RaisePropertyChanged("c3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=88)]
        public long c4 {
            get {
                return this.c4Field;
            }
            set {
                this.c4Field = value;
                this.RaisePropertyChanged("c4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=89)]
        public long c5 {
            get {
                return this.c5Field;
            }
            set {
                this.c5Field = value;
                this.RaisePropertyChanged("c5");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=90)]
        public long c6 {
            get {
                return this.c6Field;
            }
            set {
                this.c6Field = value;
                this.RaisePropertyChanged("c6");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=91)]
        public long c7 {
            get {
                return this.c7Field;
            }
            set {
                this.c7Field = value;
                this.RaisePropertyChanged("c7");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=92)]
        public long c8 {
            get {
                return this.c8Field;
            }
            set {
                this.c8Field = value;
                this.RaisePropertyChanged("c8");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=93)]
        public long c9 {
            get {
                return this.c9Field;
            }
            set {
                this.c9Field = value;
                this.RaisePropertyChanged("c9");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=94)]
        public long c10 {
            get {
                return this.c10Field;
            }
            set {
                this.c10Field = value;
                this.RaisePropertyChanged("c10");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=95)]
        public long c94 {
            get {
                return this.c94Field;
            }
            set {
                this.c94Field = value;
                this.RaisePropertyChanged("c94");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=96)]
        public long c95 {
            get {
                return this.c95Field;
            }
            set {
                this.c95Field = value;
                this.RaisePropertyChanged("c95");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=97)]
        public long c11 {
            get {
                return this.c11Field;
            }
            set {
                this.c11Field = value;
                this.RaisePropertyChanged("c11");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=98)]
        public long c12 {
            get {
                return this.c12Field;
            }
            set {
                this.c12Field = value;
                this.RaisePropertyChanged("c12");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=99)]
        public long c13 {
            get {
                return this.c13Field;
            }
            set {
                this.c13Field = value;
                this.RaisePropertyChanged("c13");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=100)]
        public long c14 {
            get {
                return this.c14Field;
            }
            set {
                this.c14Field = value;
                this.RaisePropertyChanged("c14");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=101)]
        public long c15 {
            get {
                return this.c15Field;
            }
            set {
                this.c15Field = value;
                this.RaisePropertyChanged("c15");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=102)]
        public long c16 {
            get {
                return this.c16Field;
            }
            set {
                this.c16Field = value;
                this.RaisePropertyChanged("c16");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=103)]
        public long c17 {
            get {
                return this.c17Field;
            }
            set {
                this.c17Field = value;
                this.RaisePropertyChanged("c17");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=104)]
        public long c96 {
            get {
                return this.c96Field;
            }
            set {
                this.c96Field = value;
                this.RaisePropertyChanged("c96");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=105)]
        public long c97 {
            get {
                return this.c97Field;
            }
            set {
                this.c97Field = value;
                this.RaisePropertyChanged("c97");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=106)]
        public string c29 {
            get {
                return this.c29Field;
            }
            set {
                this.c29Field = value;
                this.RaisePropertyChanged("c29");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=107)]
        public string c30 {
            get {
                return this.c30Field;
            }
            set {
                this.c30Field = value;
                this.RaisePropertyChanged("c30");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=108)]
        public string c31 {
            get {
                return this.c31Field;
            }
            set {
                this.c31Field = value;
                this.RaisePropertyChanged("c31");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=109)]
        public string c32 {
            get {
                return this.c32Field;
            }
            set {
                this.c32Field = value;
                this.RaisePropertyChanged("c32");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=110)]
        public string c33 {
            get {
                return this.c33Field;
            }
            set {
                this.c33Field = value;
                this.RaisePropertyChanged("c33");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=111)]
        public string c34 {
            get {
                return this.c34Field;
            }
            set {
                this.c34Field = value;
                this.RaisePropertyChanged("c34");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=112)]
        public string c35 {
            get {
                return this.c35Field;
            }
            set {
                this.c35Field = value;
                this.RaisePropertyChanged("c35");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=113)]
        public string c36 {
            get {
                return this.c36Field;
            }
            set {
                this.c36Field = value;
                this.RaisePropertyChanged("c36");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=114)]
        public string c37 {
            get {
                return this.c37Field;
            }
            set {
                this.c37Field = value;
                this.RaisePropertyChanged("c37");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=115)]
        public string c38 {
            get {
                return this.c38Field;
            }
            set {
                this.c38Field = value;
                this.RaisePropertyChanged("c38");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=116)]
        public string c39 {
            get {
                return this.c39Field;
            }
            set {
                this.c39Field = value;
                this.RaisePropertyChanged("c39");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=117)]
        public string c40 {
            get {
                return this.c40Field;
            }
            set {
                this.c40Field = value;
                this.RaisePropertyChanged("c40");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=118)]
        public string c41 {
            get {
                return this.c41Field;
            }
            set {
                this.c41Field = value;
                this.RaisePropertyChanged("c41");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=119)]
        public string c42 {
            get {
                return this.c42Field;
            }
            set {
                this.c42Field = value;
                this.RaisePropertyChanged("c42");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=120)]
        public string c43 {
            get {
                return this.c43Field;
            }
            set {
                this.c43Field = value;
                this.RaisePropertyChanged("c43");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=121)]
        public string c44 {
            get {
                return this.c44Field;
            }
            set {
                this.c44Field = value;
                this.RaisePropertyChanged("c44");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=122)]
        public string c45 {
            get {
                return this.c45Field;
            }
            set {
                this.c45Field = value;
                this.RaisePropertyChanged("c45");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=123)]
        public string c46 {
            get {
                return this.c46Field;
            }
            set {
                this.c46Field = value;
                this.RaisePropertyChanged("c46");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=124)]
        public string c47 {
            get {
                return this.c47Field;
            }
            set {
                this.c47Field = value;
                this.RaisePropertyChanged("c47");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=125)]
        public string c48 {
            get {
                return this.c48Field;
            }
            set {
                this.c48Field = value;
                this.RaisePropertyChanged("c48");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=126)]
        public long c61 {
            get {
                return this.c61Field;
            }
            set {
                this.c61Field = value;
                this.RaisePropertyChanged("c61");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=127)]
        public long c62 {
            get {
                return this.c62Field;
            }
            set {
                this.c62Field = value;
                this.RaisePropertyChanged("c62");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=128)]
        public double c86 {
            get {
                return this.c86Field;
            }
            set {
                this.c86Field = value;
                this.RaisePropertyChanged("c86");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=129)]
        public string c87 {
            get {
                return this.c87Field;
            }
            set {
                this.c87Field = value;
                this.RaisePropertyChanged("c87");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=130)]
        public long c63 {
            get {
                return this.c63Field;
            }
            set {
                this.c63Field = value;
                this.RaisePropertyChanged("c63");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=131)]
        public double c82 {
            get {
                return this.c82Field;
            }
            set {
                this.c82Field = value;
                this.RaisePropertyChanged("c82");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=132)]
        public string c100 {
            get {
                return this.c100Field;
            }
            set {
                this.c100Field = value;
                this.RaisePropertyChanged("c100");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=133)]
        public string c101 {
            get {
                return this.c101Field;
            }
            set {
                this.c101Field = value;
                this.RaisePropertyChanged("c101");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=134)]
        public long c102 {
            get {
                return this.c102Field;
            }
            set {
                this.c102Field = value;
                this.RaisePropertyChanged("c102");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=135)]
        public long c103 {
            get {
                return this.c103Field;
            }
            set {
                this.c103Field = value;
                this.RaisePropertyChanged("c103");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=136)]
        public long c104 {
            get {
                return this.c104Field;
            }
            set {
                this.c104Field = value;
                this.RaisePropertyChanged("c104");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=137)]
        public string c105 {
            get {
                return this.c105Field;
            }
            set {
                this.c105Field = value;
                this.RaisePropertyChanged("c105");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=138)]
        public string c106 {
            get {
                return this.c106Field;
            }
            set {
                this.c106Field = value;
                this.RaisePropertyChanged("c106");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=139)]
        public string c107 {
            get {
                return this.c107Field;
            }
            set {
                this.c107Field = value;
                this.RaisePropertyChanged("c107");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=140)]
        public string c108 {
            get {
                return this.c108Field;
            }
            set {
                this.c108Field = value;
                this.RaisePropertyChanged("c108");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=141)]
        public string c109 {
            get {
                return this.c109Field;
            }
            set {
                this.c109Field = value;
                this.RaisePropertyChanged("c109");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=142)]
        public string c110 {
            get {
                return this.c110Field;
            }
            set {
                this.c110Field = value;
                this.RaisePropertyChanged("c110");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=143)]
        public double c111 {
            get {
                return this.c111Field;
            }
            set {
                this.c111Field = value;
                this.RaisePropertyChanged("c111");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=144)]
        public long c112 {
            get {
                return this.c112Field;
            }
            set {
                this.c112Field = value;
                this.RaisePropertyChanged("c112");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=145)]
        public long c113 {
            get {
                return this.c113Field;
            }
            set {
                this.c113Field = value;
                this.RaisePropertyChanged("c113");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=146)]
        public long c114 {
            get {
                return this.c114Field;
            }
            set {
                this.c114Field = value;
                this.RaisePropertyChanged("c114");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=147)]
        public long c115 {
            get {
                return this.c115Field;
            }
            set {
                this.c115Field = value;
                this.RaisePropertyChanged("c115");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=148)]
        public long c116 {
            get {
                return this.c116Field;
            }
            set {
                this.c116Field = value;
                this.RaisePropertyChanged("c116");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=149)]
        public long c134 {
            get {
                return this.c134Field;
            }
            set {
                this.c134Field = value;
                this.RaisePropertyChanged("c134");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=150)]
        public long c135 {
            get {
                return this.c135Field;
            }
            set {
                this.c135Field = value;
                this.RaisePropertyChanged("c135");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=151)]
        public long c136 {
            get {
                return this.c136Field;
            }
            set {
                this.c136Field = value;
                this.RaisePropertyChanged("c136");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=152)]
        public long c137 {
            get {
                return this.c137Field;
            }
            set {
                this.c137Field = value;
                this.RaisePropertyChanged("c137");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=153)]
        public long c138 {
            get {
                return this.c138Field;
            }
            set {
                this.c138Field = value;
                this.RaisePropertyChanged("c138");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=154)]
        public long c139 {
            get {
                return this.c139Field;
            }
            set {
                this.c139Field = value;
                this.RaisePropertyChanged("c139");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=155)]
        public long c140 {
            get {
                return this.c140Field;
            }
            set {
                this.c140Field = value;
                this.RaisePropertyChanged("c140");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=156)]
        public long c148 {
            get {
                return this.c148Field;
            }
            set {
                this.c148Field = value;
                this.RaisePropertyChanged("c148");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=157)]
        public long c149 {
            get {
                return this.c149Field;
            }
            set {
                this.c149Field = value;
                this.RaisePropertyChanged("c149");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=158)]
        public long c150 {
            get {
                return this.c150Field;
            }
            set {
                this.c150Field = value;
                this.RaisePropertyChanged("c150");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=159)]
        public long c151 {
            get {
                return this.c151Field;
            }
            set {
                this.c151Field = value;
                this.RaisePropertyChanged("c151");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=160)]
        public long c152 {
            get {
                return this.c152Field;
            }
            set {
                this.c152Field = value;
                this.RaisePropertyChanged("c152");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=161)]
        public long c153 {
            get {
                return this.c153Field;
            }
            set {
                this.c153Field = value;
                this.RaisePropertyChanged("c153");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=162)]
        public long c154 {
            get {
                return this.c154Field;
            }
            set {
                this.c154Field = value;
                this.RaisePropertyChanged("c154");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=163)]
        public long c155 {
            get {
                return this.c155Field;
            }
            set {
                this.c155Field = value;
                this.RaisePropertyChanged("c155");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=164)]
        public long c156 {
            get {
                return this.c156Field;
            }
            set {
                this.c156Field = value;
                this.RaisePropertyChanged("c156");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=165)]
        public long c157 {
            get {
                return this.c157Field;
            }
            set {
                this.c157Field = value;
                this.RaisePropertyChanged("c157");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=166)]
        public long c158 {
            get {
                return this.c158Field;
            }
            set {
                this.c158Field = value;
                this.RaisePropertyChanged("c158");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=167)]
        public long c159 {
            get {
                return this.c159Field;
            }
            set {
                this.c159Field = value;
                this.RaisePropertyChanged("c159");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=168)]
        public long c160 {
            get {
                return this.c160Field;
            }
            set {
                this.c160Field = value;
                this.RaisePropertyChanged("c160");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=169)]
        public long c161 {
            get {
                return this.c161Field;
            }
            set {
                this.c161Field = value;
                this.RaisePropertyChanged("c161");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=170)]
        public long c177 {
            get {
                return this.c177Field;
            }
            set {
                this.c177Field = value;
                this.RaisePropertyChanged("c177");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=171)]
        public float d40 {
            get {
                return this.d40Field;
            }
            set {
                this.d40Field = value;
                this.RaisePropertyChanged("d40");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=172)]
        public float d41 {
            get {
                return this.d41Field;
            }
            set {
                this.d41Field = value;
                this.RaisePropertyChanged("d41");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=173)]
        public float d42 {
            get {
                return this.d42Field;
            }
            set {
                this.d42Field = value;
                this.RaisePropertyChanged("d42");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=174)]
        public float d43 {
            get {
                return this.d43Field;
            }
            set {
                this.d43Field = value;
                this.RaisePropertyChanged("d43");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=175)]
        public float d65 {
            get {
                return this.d65Field;
            }
            set {
                this.d65Field = value;
                this.RaisePropertyChanged("d65");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=176)]
        public string d50 {
            get {
                return this.d50Field;
            }
            set {
                this.d50Field = value;
                this.RaisePropertyChanged("d50");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=177)]
        public string d51 {
            get {
                return this.d51Field;
            }
            set {
                this.d51Field = value;
                this.RaisePropertyChanged("d51");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=178)]
        public int d63 {
            get {
                return this.d63Field;
            }
            set {
                this.d63Field = value;
                this.RaisePropertyChanged("d63");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=179)]
        public string d64 {
            get {
                return this.d64Field;
            }
            set {
                this.d64Field = value;
                this.RaisePropertyChanged("d64");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=180)]
        public bool L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
                this.RaisePropertyChanged("L");
            }
        }
    }
}
