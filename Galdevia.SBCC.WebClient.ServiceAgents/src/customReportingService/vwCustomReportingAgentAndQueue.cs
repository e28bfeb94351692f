namespace Galdevia.SBCC.WebClient.ServiceAgents.customReportingService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public class vwCustomReportingAgent : EntityObject {
        
        private long c11Field;
        
        private long c12Field;
        
        private long c13Field;
        
        private long c14Field;
        
        private long c15Field;
        
        private long c16Field;
        
        private long c17Field;
        
        private long c96Field;
        
        private long c97Field;
        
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
        
        private long c177Field;
        
        private float d42Field;
        
        private float d43Field;
        
        private float d65Field;
        
        private string d51Field;
        
        private bool lField;
        
        private int i3Field;
        
        private string s12Field;
        
        private string s13Field;
        
        private string s14Field;
        
        private string s15Field;
        
        private System.DateTime s16Field;
        
        private System.Nullable<System.DateTime> s17Field;
        
        private string s1Field;
        
        private string s2Field;
        
        private string s3Field;
        
        private System.Nullable<System.DateTime> s4Field;
        
        private System.DateTime s5Field;
        
        private System.Nullable<System.DateTime> s6Field;
        
        private string s7Field;
        
        private int i1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long c11 {
            get {
                return this.c11Field;
            }
            set {
                this.c11Field = value;
                this.RaisePropertyChanged("c11");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long c12 {
            get {
                return this.c12Field;
            }
            set {
                this.c12Field = value;
                this.RaisePropertyChanged("c12");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long c13 {
            get {
                return this.c13Field;
            }
            set {
                this.c13Field = value;
                this.RaisePropertyChanged("c13");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long c14 {
            get {
                return this.c14Field;
            }
            set {
                this.c14Field = value;
                this.RaisePropertyChanged("c14");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long c15 {
            get {
                return this.c15Field;
            }
            set {
                this.c15Field = value;
                this.RaisePropertyChanged("c15");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long c16 {
            get {
                return this.c16Field;
            }
            set {
                this.c16Field = value;
                this.RaisePropertyChanged("c16");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long c17 {
            get {
                return this.c17Field;
            }
            set {
                this.c17Field = value;
                this.RaisePropertyChanged("c17");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long c96 {
            get {
                return this.c96Field;
            }
            set {
                this.c96Field = value;
                this.RaisePropertyChanged("c96");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long c97 {
            get {
                return this.c97Field;
            }
            set {
                this.c97Field = value;
                this.RaisePropertyChanged("c97");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string c39 {
            get {
                return this.c39Field;
            }
            set {
                this.c39Field = value;
                this.RaisePropertyChanged("c39");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string c40 {
            get {
                return this.c40Field;
            }
            set {
                this.c40Field = value;
                this.RaisePropertyChanged("c40");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string c41 {
            get {
                return this.c41Field;
            }
            set {
                this.c41Field = value;
                this.RaisePropertyChanged("c41");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string c42 {
            get {
                return this.c42Field;
            }
            set {
                this.c42Field = value;
                this.RaisePropertyChanged("c42");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string c43 {
            get {
                return this.c43Field;
            }
            set {
                this.c43Field = value;
                this.RaisePropertyChanged("c43");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string c44 {
            get {
                return this.c44Field;
            }
            set {
                this.c44Field = value;
                this.RaisePropertyChanged("c44");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string c45 {
            get {
                return this.c45Field;
            }
            set {
                this.c45Field = value;
                this.RaisePropertyChanged("c45");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string c46 {
            get {
                return this.c46Field;
            }
            set {
                this.c46Field = value;
                this.RaisePropertyChanged("c46");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string c47 {
            get {
                return this.c47Field;
            }
            set {
                this.c47Field = value;
                this.RaisePropertyChanged("c47");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string c48 {
            get {
                return this.c48Field;
            }
            set {
                this.c48Field = value;
                this.RaisePropertyChanged("c48");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public long c63 {
            get {
                return this.c63Field;
            }
            set {
                this.c63Field = value;
                this.RaisePropertyChanged("c63");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public double c82 {
            get {
                return this.c82Field;
            }
            set {
                this.c82Field = value;
                this.RaisePropertyChanged("c82");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string c100 {
            get {
                return this.c100Field;
            }
            set {
                this.c100Field = value;
                this.RaisePropertyChanged("c100");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string c101 {
            get {
                return this.c101Field;
            }
            set {
                this.c101Field = value;
                this.RaisePropertyChanged("c101");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public long c102 {
            get {
                return this.c102Field;
            }
            set {
                this.c102Field = value;
                this.RaisePropertyChanged("c102");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public long c103 {
            get {
                return this.c103Field;
            }
            set {
                this.c103Field = value;
                this.RaisePropertyChanged("c103");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public long c104 {
            get {
                return this.c104Field;
            }
            set {
                this.c104Field = value;
                this.RaisePropertyChanged("c104");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string c105 {
            get {
                return this.c105Field;
            }
            set {
                this.c105Field = value;
                this.RaisePropertyChanged("c105");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string c106 {
            get {
                return this.c106Field;
            }
            set {
                this.c106Field = value;
                this.RaisePropertyChanged("c106");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string c107 {
            get {
                return this.c107Field;
            }
            set {
                this.c107Field = value;
                this.RaisePropertyChanged("c107");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string c108 {
            get {
                return this.c108Field;
            }
            set {
                this.c108Field = value;
                this.RaisePropertyChanged("c108");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string c109 {
            get {
                return this.c109Field;
            }
            set {
                this.c109Field = value;
                this.RaisePropertyChanged("c109");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string c110 {
            get {
                return this.c110Field;
            }
            set {
                this.c110Field = value;
                this.RaisePropertyChanged("c110");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public double c111 {
            get {
                return this.c111Field;
            }
            set {
                this.c111Field = value;
                this.RaisePropertyChanged("c111");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public long c112 {
            get {
                return this.c112Field;
            }
            set {
                this.c112Field = value;
                this.RaisePropertyChanged("c112");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public long c113 {
            get {
                return this.c113Field;
            }
            set {
                this.c113Field = value;
                this.RaisePropertyChanged("c113");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public long c114 {
            get {
                return this.c114Field;
            }
            set {
                this.c114Field = value;
                this.RaisePropertyChanged("c114");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public long c115 {
            get {
                return this.c115Field;
            }
            set {
                this.c115Field = value;
                this.RaisePropertyChanged("c115");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public long c116 {
            get {
                return this.c116Field;
            }
            set {
                this.c116Field = value;
                this.RaisePropertyChanged("c116");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public long c134 {
            get {
                return this.c134Field;
            }
            set {
                this.c134Field = value;
                this.RaisePropertyChanged("c134");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public long c135 {
            get {
                return this.c135Field;
            }
            set {
                this.c135Field = value;
                this.RaisePropertyChanged("c135");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public long c136 {
            get {
                return this.c136Field;
            }
            set {
                this.c136Field = value;
                this.RaisePropertyChanged("c136");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public long c137 {
            get {
                return this.c137Field;
            }
            set {
                this.c137Field = value;
                this.RaisePropertyChanged("c137");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public long c138 {
            get {
                return this.c138Field;
            }
            set {
                this.c138Field = value;
                this.RaisePropertyChanged("c138");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public long c139 {
            get {
                return this.c139Field;
            }
            set {
                this.c139Field = value;
                this.RaisePropertyChanged("c139");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public long c140 {
            get {
                return this.c140Field;
            }
            set {
                this.c140Field = value;
                this.RaisePropertyChanged("c140");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public long c177 {
            get {
                return this.c177Field;
            }
            set {
                this.c177Field = value;
                this.RaisePropertyChanged("c177");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public float d42 {
            get {
                return this.d42Field;
            }
            set {
                this.d42Field = value;
                this.RaisePropertyChanged("d42");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public float d43 {
            get {
                return this.d43Field;
            }
            set {
                this.d43Field = value;
                this.RaisePropertyChanged("d43");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public float d65 {
            get {
                return this.d65Field;
            }
            set {
                this.d65Field = value;
                this.RaisePropertyChanged("d65");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public string d51 {
            get {
                return this.d51Field;
            }
            set {
                this.d51Field = value;
                this.RaisePropertyChanged("d51");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public bool L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
                this.RaisePropertyChanged("L");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public int i3 {
            get {
                return this.i3Field;
            }
            set {
                this.i3Field = value;
                this.RaisePropertyChanged("i3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public string s12 {
            get {
                return this.s12Field;
            }
            set {
                this.s12Field = value;
                this.RaisePropertyChanged("s12");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public string s13 {
            get {
                return this.s13Field;
            }
            set {
                this.s13Field = value;
                this.RaisePropertyChanged("s13");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public string s14 {
            get {
                return this.s14Field;
            }
            set {
                this.s14Field = value;
                this.RaisePropertyChanged("s14");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public string s15 {
            get {
                return this.s15Field;
            }
            set {
                this.s15Field = value;
                this.RaisePropertyChanged("s15");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public System.DateTime s16 {
            get {
                return this.s16Field;
            }
            set {
                this.s16Field = value;
                this.RaisePropertyChanged("s16");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public System.Nullable<System.DateTime> s17 {
            get {
                return this.s17Field;
            }
            set {
                this.s17Field = value;
                this.RaisePropertyChanged("s17");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public string s1 {
            get {
                return this.s1Field;
            }
            set {
                this.s1Field = value;
                this.RaisePropertyChanged("s1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public string s2 {
            get {
                return this.s2Field;
            }
            set {
                this.s2Field = value;
                this.RaisePropertyChanged("s2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        public string s3 {
            get {
                return this.s3Field;
            }
            set {
                this.s3Field = value;
                this.RaisePropertyChanged("s3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public System.Nullable<System.DateTime> s4 {
            get {
                return this.s4Field;
            }
            set {
                this.s4Field = value;
                this.RaisePropertyChanged("s4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
        public System.DateTime s5 {
            get {
                return this.s5Field;
            }
            set {
                this.s5Field = value;
                this.RaisePropertyChanged("s5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public System.Nullable<System.DateTime> s6 {
            get {
                return this.s6Field;
            }
            set {
                this.s6Field = value;
                this.RaisePropertyChanged("s6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=64)]
        public string s7 {
            get {
                return this.s7Field;
            }
            set {
                this.s7Field = value;
                this.RaisePropertyChanged("s7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=65)]
        public int i1 {
            get {
                return this.i1Field;
            }
            set {
                this.i1Field = value;
                this.RaisePropertyChanged("i1");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public class vwCustomReportingQueue : EntityObject {
        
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
        
        private long c61Field;
        
        private long c62Field;
        
        private double c86Field;
        
        private string c87Field;
        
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
        
        private float d40Field;
        
        private float d41Field;
        
        private string d50Field;
        
        private bool lField;
        
        private string s8Field;
        
        private System.DateTime s9Field;
        
        private System.Nullable<System.DateTime> s10Field;
        
        private string s11Field;
        
        private string s1Field;
        
        private string s2Field;
        
        private string s3Field;
        
        private System.Nullable<System.DateTime> s4Field;
        
        private System.DateTime s5Field;
        
        private System.Nullable<System.DateTime> s6Field;
        
        private string s7Field;
        
        private int i2Field;
        
        private int i1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long c2 {
            get {
                return this.c2Field;
            }
            set {
                this.c2Field = value;
                this.RaisePropertyChanged("c2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long c3 {
            get {
                return this.c3Field;
            }
            set {
                this.c3Field = value;
                this.RaisePropertyChanged("c3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long c4 {
            get {
                return this.c4Field;
            }
            set {
                this.c4Field = value;
                this.RaisePropertyChanged("c4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long c5 {
            get {
                return this.c5Field;
            }
            set {
                this.c5Field = value;
                this.RaisePropertyChanged("c5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long c6 {
            get {
                return this.c6Field;
            }
            set {
                this.c6Field = value;
                this.RaisePropertyChanged("c6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long c7 {
            get {
                return this.c7Field;
            }
            set {
                this.c7Field = value;
                this.RaisePropertyChanged("c7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long c8 {
            get {
                return this.c8Field;
            }
            set {
                this.c8Field = value;
                this.RaisePropertyChanged("c8");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long c9 {
            get {
                return this.c9Field;
            }
            set {
                this.c9Field = value;
                this.RaisePropertyChanged("c9");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long c10 {
            get {
                return this.c10Field;
            }
            set {
                this.c10Field = value;
                this.RaisePropertyChanged("c10");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long c94 {
            get {
                return this.c94Field;
            }
            set {
                this.c94Field = value;
                this.RaisePropertyChanged("c94");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long c95 {
            get {
                return this.c95Field;
            }
            set {
                this.c95Field = value;
                this.RaisePropertyChanged("c95");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string c29 {
            get {
                return this.c29Field;
            }
            set {
                this.c29Field = value;
                this.RaisePropertyChanged("c29");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string c30 {
            get {
                return this.c30Field;
            }
            set {
                this.c30Field = value;
                this.RaisePropertyChanged("c30");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string c31 {
            get {
                return this.c31Field;
            }
            set {
                this.c31Field = value;
                this.RaisePropertyChanged("c31");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string c32 {
            get {
                return this.c32Field;
            }
            set {
                this.c32Field = value;
                this.RaisePropertyChanged("c32");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string c33 {
            get {
                return this.c33Field;
            }
            set {
                this.c33Field = value;
                this.RaisePropertyChanged("c33");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string c34 {
            get {
                return this.c34Field;
            }
            set {
                this.c34Field = value;
                this.RaisePropertyChanged("c34");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string c35 {
            get {
                return this.c35Field;
            }
            set {
                this.c35Field = value;
                this.RaisePropertyChanged("c35");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string c36 {
            get {
                return this.c36Field;
            }
            set {
                this.c36Field = value;
                this.RaisePropertyChanged("c36");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string c37 {
            get {
                return this.c37Field;
            }
            set {
                this.c37Field = value;
                this.RaisePropertyChanged("c37");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string c38 {
            get {
                return this.c38Field;
            }
            set {
                this.c38Field = value;
                this.RaisePropertyChanged("c38");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public long c61 {
            get {
                return this.c61Field;
            }
            set {
                this.c61Field = value;
                this.RaisePropertyChanged("c61");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public long c62 {
            get {
                return this.c62Field;
            }
            set {
                this.c62Field = value;
                this.RaisePropertyChanged("c62");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public double c86 {
            get {
                return this.c86Field;
            }
            set {
                this.c86Field = value;
                this.RaisePropertyChanged("c86");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string c87 {
            get {
                return this.c87Field;
            }
            set {
                this.c87Field = value;
                this.RaisePropertyChanged("c87");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public long c148 {
            get {
                return this.c148Field;
            }
            set {
                this.c148Field = value;
                this.RaisePropertyChanged("c148");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public long c149 {
            get {
                return this.c149Field;
            }
            set {
                this.c149Field = value;
                this.RaisePropertyChanged("c149");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public long c150 {
            get {
                return this.c150Field;
            }
            set {
                this.c150Field = value;
                this.RaisePropertyChanged("c150");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public long c151 {
            get {
                return this.c151Field;
            }
            set {
                this.c151Field = value;
                this.RaisePropertyChanged("c151");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public long c152 {
            get {
                return this.c152Field;
            }
            set {
                this.c152Field = value;
                this.RaisePropertyChanged("c152");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public long c153 {
            get {
                return this.c153Field;
            }
            set {
                this.c153Field = value;
                this.RaisePropertyChanged("c153");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public long c154 {
            get {
                return this.c154Field;
            }
            set {
                this.c154Field = value;
                this.RaisePropertyChanged("c154");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public long c155 {
            get {
                return this.c155Field;
            }
            set {
                this.c155Field = value;
                this.RaisePropertyChanged("c155");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public long c156 {
            get {
                return this.c156Field;
            }
            set {
                this.c156Field = value;
                this.RaisePropertyChanged("c156");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public long c157 {
            get {
                return this.c157Field;
            }
            set {
                this.c157Field = value;
                this.RaisePropertyChanged("c157");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public long c158 {
            get {
                return this.c158Field;
            }
            set {
                this.c158Field = value;
                this.RaisePropertyChanged("c158");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public long c159 {
            get {
                return this.c159Field;
            }
            set {
                this.c159Field = value;
                this.RaisePropertyChanged("c159");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public long c160 {
            get {
                return this.c160Field;
            }
            set {
                this.c160Field = value;
                this.RaisePropertyChanged("c160");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public long c161 {
            get {
                return this.c161Field;
            }
            set {
                this.c161Field = value;
                this.RaisePropertyChanged("c161");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public float d40 {
            get {
                return this.d40Field;
            }
            set {
                this.d40Field = value;
                this.RaisePropertyChanged("d40");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public float d41 {
            get {
                return this.d41Field;
            }
            set {
                this.d41Field = value;
                this.RaisePropertyChanged("d41");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string d50 {
            get {
                return this.d50Field;
            }
            set {
                this.d50Field = value;
                this.RaisePropertyChanged("d50");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public bool L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
                this.RaisePropertyChanged("L");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string s8 {
            get {
                return this.s8Field;
            }
            set {
                this.s8Field = value;
                this.RaisePropertyChanged("s8");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public System.DateTime s9 {
            get {
                return this.s9Field;
            }
            set {
                this.s9Field = value;
                this.RaisePropertyChanged("s9");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<System.DateTime> s10 {
            get {
                return this.s10Field;
            }
            set {
                this.s10Field = value;
                this.RaisePropertyChanged("s10");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string s11 {
            get {
                return this.s11Field;
            }
            set {
                this.s11Field = value;
                this.RaisePropertyChanged("s11");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string s1 {
            get {
                return this.s1Field;
            }
            set {
                this.s1Field = value;
                this.RaisePropertyChanged("s1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string s2 {
            get {
                return this.s2Field;
            }
            set {
                this.s2Field = value;
                this.RaisePropertyChanged("s2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string s3 {
            get {
                return this.s3Field;
            }
            set {
                this.s3Field = value;
                this.RaisePropertyChanged("s3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<System.DateTime> s4 {
            get {
                return this.s4Field;
            }
            set {
                this.s4Field = value;
                this.RaisePropertyChanged("s4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public System.DateTime s5 {
            get {
                return this.s5Field;
            }
            set {
                this.s5Field = value;
                this.RaisePropertyChanged("s5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public System.Nullable<System.DateTime> s6 {
            get {
                return this.s6Field;
            }
            set {
                this.s6Field = value;
                this.RaisePropertyChanged("s6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public string s7 {
            get {
                return this.s7Field;
            }
            set {
                this.s7Field = value;
                this.RaisePropertyChanged("s7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public int i2 {
            get {
                return this.i2Field;
            }
            set {
                this.i2Field = value;
                this.RaisePropertyChanged("i2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public int i1 {
            get {
                return this.i1Field;
            }
            set {
                this.i1Field = value;
                this.RaisePropertyChanged("i1");
            }
        }
    }
}
