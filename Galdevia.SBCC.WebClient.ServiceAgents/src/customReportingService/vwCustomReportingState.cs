namespace Galdevia.SBCC.WebClient.ServiceAgents.customReportingService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public class vwCustomReportingState : EntityObject {
        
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
        
        private string d1Field;
        
        private string d5Field;
        
        private string d6Field;
        
        private string d58Field;
        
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
        
        private bool lField;
        
        private string s12Field;
        
        private string s13Field;
        
        private string s14Field;
        
        private string s15Field;
        
        private System.Nullable<System.DateTime> s16Field;
        
        private System.Nullable<System.DateTime> s17Field;
        
        private long i5Field;
        
        private string s29Field;
        
        private string s30Field;
        
        private short s36Field;
        
        private System.DateTime s31Field;
        
        private System.Nullable<System.DateTime> s32Field;
        
        private string s33Field;
        
        private System.Nullable<short> s34Field;
        
        private System.Nullable<short> s35Field;
        
        private string s8Field;
        
        private System.Nullable<System.DateTime> s9Field;
        
        private System.Nullable<System.DateTime> s10Field;
        
        private string s11Field;
        
        private System.Nullable<short> s18Field;
        
        private string s19Field;
        
        private string s20Field;
        
        private string s21Field;
        
        private string s22Field;
        
        private System.Nullable<int> s23Field;
        
        private System.Nullable<System.DateTime> s24Field;
        
        private System.Nullable<long> s25Field;
        
        private System.Nullable<bool> s26Field;
        
        private System.Nullable<bool> s27Field;
        
        private System.Nullable<System.DateTime> s28Field;
        
        private string s1Field;
        
        private string s2Field;
        
        private string s3Field;
        
        private System.Nullable<System.DateTime> s4Field;
        
        private System.Nullable<System.DateTime> s5Field;
        
        private System.Nullable<System.DateTime> s6Field;
        
        private string s7Field;
        
        private System.Nullable<int> i2Field;
        
        private System.Nullable<long> i4Field;
        
        private System.Nullable<int> i1Field;
        
        private System.Nullable<int> i3Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string d2 {
            get {
                return this.d2Field;
            }
            set {
                this.d2Field = value;
                this.RaisePropertyChanged("d2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string d4 {
            get {
                return this.d4Field;
            }
            set {
                this.d4Field = value;
                this.RaisePropertyChanged("d4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string d52 {
            get {
                return this.d52Field;
            }
            set {
                this.d52Field = value;
                this.RaisePropertyChanged("d52");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string d20 {
            get {
                return this.d20Field;
            }
            set {
                this.d20Field = value;
                this.RaisePropertyChanged("d20");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string d21 {
            get {
                return this.d21Field;
            }
            set {
                this.d21Field = value;
                this.RaisePropertyChanged("d21");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string d22 {
            get {
                return this.d22Field;
            }
            set {
                this.d22Field = value;
                this.RaisePropertyChanged("d22");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string d23 {
            get {
                return this.d23Field;
            }
            set {
                this.d23Field = value;
                this.RaisePropertyChanged("d23");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string d24 {
            get {
                return this.d24Field;
            }
            set {
                this.d24Field = value;
                this.RaisePropertyChanged("d24");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string d25 {
            get {
                return this.d25Field;
            }
            set {
                this.d25Field = value;
                this.RaisePropertyChanged("d25");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long d30 {
            get {
                return this.d30Field;
            }
            set {
                this.d30Field = value;
                this.RaisePropertyChanged("d30");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long d31 {
            get {
                return this.d31Field;
            }
            set {
                this.d31Field = value;
                this.RaisePropertyChanged("d31");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string d1 {
            get {
                return this.d1Field;
            }
            set {
                this.d1Field = value;
                this.RaisePropertyChanged("d1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string d5 {
            get {
                return this.d5Field;
            }
            set {
                this.d5Field = value;
                this.RaisePropertyChanged("d5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string d6 {
            get {
                return this.d6Field;
            }
            set {
                this.d6Field = value;
                this.RaisePropertyChanged("d6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string d58 {
            get {
                return this.d58Field;
            }
            set {
                this.d58Field = value;
                this.RaisePropertyChanged("d58");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string c70 {
            get {
                return this.c70Field;
            }
            set {
                this.c70Field = value;
                this.RaisePropertyChanged("c70");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string c71 {
            get {
                return this.c71Field;
            }
            set {
                this.c71Field = value;
                this.RaisePropertyChanged("c71");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string c72 {
            get {
                return this.c72Field;
            }
            set {
                this.c72Field = value;
                this.RaisePropertyChanged("c72");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string c73 {
            get {
                return this.c73Field;
            }
            set {
                this.c73Field = value;
                this.RaisePropertyChanged("c73");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string c75 {
            get {
                return this.c75Field;
            }
            set {
                this.c75Field = value;
                this.RaisePropertyChanged("c75");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string c76 {
            get {
                return this.c76Field;
            }
            set {
                this.c76Field = value;
                this.RaisePropertyChanged("c76");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string c78 {
            get {
                return this.c78Field;
            }
            set {
                this.c78Field = value;
                this.RaisePropertyChanged("c78");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string c79 {
            get {
                return this.c79Field;
            }
            set {
                this.c79Field = value;
                this.RaisePropertyChanged("c79");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string c92 {
            get {
                return this.c92Field;
            }
            set {
                this.c92Field = value;
                this.RaisePropertyChanged("c92");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string d54 {
            get {
                return this.d54Field;
            }
            set {
                this.d54Field = value;
                this.RaisePropertyChanged("d54");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string d55 {
            get {
                return this.d55Field;
            }
            set {
                this.d55Field = value;
                this.RaisePropertyChanged("d55");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string d56 {
            get {
                return this.d56Field;
            }
            set {
                this.d56Field = value;
                this.RaisePropertyChanged("d56");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string d57 {
            get {
                return this.d57Field;
            }
            set {
                this.d57Field = value;
                this.RaisePropertyChanged("d57");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string d62 {
            get {
                return this.d62Field;
            }
            set {
                this.d62Field = value;
                this.RaisePropertyChanged("d62");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string d60 {
            get {
                return this.d60Field;
            }
            set {
                this.d60Field = value;
                this.RaisePropertyChanged("d60");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string d61 {
            get {
                return this.d61Field;
            }
            set {
                this.d61Field = value;
                this.RaisePropertyChanged("d61");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public long c2 {
            get {
                return this.c2Field;
            }
            set {
                this.c2Field = value;
                this.RaisePropertyChanged("c2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public long c3 {
            get {
                return this.c3Field;
            }
            set {
                this.c3Field = value;
                this.RaisePropertyChanged("c3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public long c4 {
            get {
                return this.c4Field;
            }
            set {
                this.c4Field = value;
                this.RaisePropertyChanged("c4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public long c5 {
            get {
                return this.c5Field;
            }
            set {
                this.c5Field = value;
                this.RaisePropertyChanged("c5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public long c6 {
            get {
                return this.c6Field;
            }
            set {
                this.c6Field = value;
                this.RaisePropertyChanged("c6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public long c7 {
            get {
                return this.c7Field;
            }
            set {
                this.c7Field = value;
                this.RaisePropertyChanged("c7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public long c8 {
            get {
                return this.c8Field;
            }
            set {
                this.c8Field = value;
                this.RaisePropertyChanged("c8");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public long c9 {
            get {
                return this.c9Field;
            }
            set {
                this.c9Field = value;
                this.RaisePropertyChanged("c9");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public long c10 {
            get {
                return this.c10Field;
            }
            set {
                this.c10Field = value;
                this.RaisePropertyChanged("c10");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public long c94 {
            get {
                return this.c94Field;
            }
            set {
                this.c94Field = value;
                this.RaisePropertyChanged("c94");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public long c95 {
            get {
                return this.c95Field;
            }
            set {
                this.c95Field = value;
                this.RaisePropertyChanged("c95");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public long c11 {
            get {
                return this.c11Field;
            }
            set {
                this.c11Field = value;
                this.RaisePropertyChanged("c11");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public long c12 {
            get {
                return this.c12Field;
            }
            set {
                this.c12Field = value;
                this.RaisePropertyChanged("c12");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public long c13 {
            get {
                return this.c13Field;
            }
            set {
                this.c13Field = value;
                this.RaisePropertyChanged("c13");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public long c14 {
            get {
                return this.c14Field;
            }
            set {
                this.c14Field = value;
                this.RaisePropertyChanged("c14");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public long c15 {
            get {
                return this.c15Field;
            }
            set {
                this.c15Field = value;
                this.RaisePropertyChanged("c15");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public long c16 {
            get {
                return this.c16Field;
            }
            set {
                this.c16Field = value;
                this.RaisePropertyChanged("c16");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public long c17 {
            get {
                return this.c17Field;
            }
            set {
                this.c17Field = value;
                this.RaisePropertyChanged("c17");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public long c96 {
            get {
                return this.c96Field;
            }
            set {
                this.c96Field = value;
                this.RaisePropertyChanged("c96");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public long c97 {
            get {
                return this.c97Field;
            }
            set {
                this.c97Field = value;
                this.RaisePropertyChanged("c97");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string c29 {
            get {
                return this.c29Field;
            }
            set {
                this.c29Field = value;
                this.RaisePropertyChanged("c29");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public string c30 {
            get {
                return this.c30Field;
            }
            set {
                this.c30Field = value;
                this.RaisePropertyChanged("c30");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public string c31 {
            get {
                return this.c31Field;
            }
            set {
                this.c31Field = value;
                this.RaisePropertyChanged("c31");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public string c32 {
            get {
                return this.c32Field;
            }
            set {
                this.c32Field = value;
                this.RaisePropertyChanged("c32");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string c33 {
            get {
                return this.c33Field;
            }
            set {
                this.c33Field = value;
                this.RaisePropertyChanged("c33");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public string c34 {
            get {
                return this.c34Field;
            }
            set {
                this.c34Field = value;
                this.RaisePropertyChanged("c34");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public string c35 {
            get {
                return this.c35Field;
            }
            set {
                this.c35Field = value;
                this.RaisePropertyChanged("c35");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public string c36 {
            get {
                return this.c36Field;
            }
            set {
                this.c36Field = value;
                this.RaisePropertyChanged("c36");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public string c37 {
            get {
                return this.c37Field;
            }
            set {
                this.c37Field = value;
                this.RaisePropertyChanged("c37");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public string c38 {
            get {
                return this.c38Field;
            }
            set {
                this.c38Field = value;
                this.RaisePropertyChanged("c38");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public string c39 {
            get {
                return this.c39Field;
            }
            set {
                this.c39Field = value;
                this.RaisePropertyChanged("c39");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public string c40 {
            get {
                return this.c40Field;
            }
            set {
                this.c40Field = value;
                this.RaisePropertyChanged("c40");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public string c41 {
            get {
                return this.c41Field;
            }
            set {
                this.c41Field = value;
                this.RaisePropertyChanged("c41");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public string c42 {
            get {
                return this.c42Field;
            }
            set {
                this.c42Field = value;
                this.RaisePropertyChanged("c42");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public string c43 {
            get {
                return this.c43Field;
            }
            set {
                this.c43Field = value;
                this.RaisePropertyChanged("c43");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public string c44 {
            get {
                return this.c44Field;
            }
            set {
                this.c44Field = value;
                this.RaisePropertyChanged("c44");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public string c45 {
            get {
                return this.c45Field;
            }
            set {
                this.c45Field = value;
                this.RaisePropertyChanged("c45");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public string c46 {
            get {
                return this.c46Field;
            }
            set {
                this.c46Field = value;
                this.RaisePropertyChanged("c46");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public string c47 {
            get {
                return this.c47Field;
            }
            set {
                this.c47Field = value;
                this.RaisePropertyChanged("c47");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public string c48 {
            get {
                return this.c48Field;
            }
            set {
                this.c48Field = value;
                this.RaisePropertyChanged("c48");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=71)]
        public long c61 {
            get {
                return this.c61Field;
            }
            set {
                this.c61Field = value;
                this.RaisePropertyChanged("c61");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=72)]
        public long c62 {
            get {
                return this.c62Field;
            }
            set {
                this.c62Field = value;
                this.RaisePropertyChanged("c62");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=73)]
        public double c86 {
            get {
                return this.c86Field;
            }
            set {
                this.c86Field = value;
                this.RaisePropertyChanged("c86");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        public string c87 {
            get {
                return this.c87Field;
            }
            set {
                this.c87Field = value;
                this.RaisePropertyChanged("c87");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=75)]
        public long c63 {
            get {
                return this.c63Field;
            }
            set {
                this.c63Field = value;
                this.RaisePropertyChanged("c63");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=76)]
        public double c82 {
            get {
                return this.c82Field;
            }
            set {
                this.c82Field = value;
                this.RaisePropertyChanged("c82");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=77)]
        public string c100 {
            get {
                return this.c100Field;
            }
            set {
                this.c100Field = value;
                this.RaisePropertyChanged("c100");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=78)]
        public string c101 {
            get {
                return this.c101Field;
            }
            set {
                this.c101Field = value;
                this.RaisePropertyChanged("c101");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=79)]
        public long c102 {
            get {
                return this.c102Field;
            }
            set {
                this.c102Field = value;
                this.RaisePropertyChanged("c102");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=80)]
        public long c103 {
            get {
                return this.c103Field;
            }
            set {
                this.c103Field = value;
                this.RaisePropertyChanged("c103");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=81)]
        public long c104 {
            get {
                return this.c104Field;
            }
            set {
                this.c104Field = value;
                this.RaisePropertyChanged("c104");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=82)]
        public string c105 {
            get {
                return this.c105Field;
            }
            set {
                this.c105Field = value;
                this.RaisePropertyChanged("c105");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=83)]
        public string c106 {
            get {
                return this.c106Field;
            }
            set {
                this.c106Field = value;
                this.RaisePropertyChanged("c106");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=84)]
        public string c107 {
            get {
                return this.c107Field;
            }
            set {
                this.c107Field = value;
                this.RaisePropertyChanged("c107");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=85)]
        public string c108 {
            get {
                return this.c108Field;
            }
            set {
                this.c108Field = value;
                this.RaisePropertyChanged("c108");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=86)]
        public string c109 {
            get {
                return this.c109Field;
            }
            set {
                this.c109Field = value;
                this.RaisePropertyChanged("c109");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=87)]
        public string c110 {
            get {
                return this.c110Field;
            }
            set {
                this.c110Field = value;
                this.RaisePropertyChanged("c110");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=88)]
        public double c111 {
            get {
                return this.c111Field;
            }
            set {
                this.c111Field = value;
                this.RaisePropertyChanged("c111");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=89)]
        public long c112 {
            get {
                return this.c112Field;
            }
            set {
                this.c112Field = value;
                this.RaisePropertyChanged("c112");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=90)]
        public long c113 {
            get {
                return this.c113Field;
            }
            set {
                this.c113Field = value;
                this.RaisePropertyChanged("c113");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=91)]
        public long c114 {
            get {
                return this.c114Field;
            }
            set {
                this.c114Field = value;
                this.RaisePropertyChanged("c114");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=92)]
        public long c115 {
            get {
                return this.c115Field;
            }
            set {
                this.c115Field = value;
                this.RaisePropertyChanged("c115");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=93)]
        public long c116 {
            get {
                return this.c116Field;
            }
            set {
                this.c116Field = value;
                this.RaisePropertyChanged("c116");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=94)]
        public long c134 {
            get {
                return this.c134Field;
            }
            set {
                this.c134Field = value;
                this.RaisePropertyChanged("c134");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=95)]
        public long c135 {
            get {
                return this.c135Field;
            }
            set {
                this.c135Field = value;
                this.RaisePropertyChanged("c135");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=96)]
        public long c136 {
            get {
                return this.c136Field;
            }
            set {
                this.c136Field = value;
                this.RaisePropertyChanged("c136");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=97)]
        public long c137 {
            get {
                return this.c137Field;
            }
            set {
                this.c137Field = value;
                this.RaisePropertyChanged("c137");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=98)]
        public long c138 {
            get {
                return this.c138Field;
            }
            set {
                this.c138Field = value;
                this.RaisePropertyChanged("c138");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=99)]
        public long c139 {
            get {
                return this.c139Field;
            }
            set {
                this.c139Field = value;
                this.RaisePropertyChanged("c139");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=100)]
        public long c140 {
            get {
                return this.c140Field;
            }
            set {
                this.c140Field = value;
                this.RaisePropertyChanged("c140");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=101)]
        public long c148 {
            get {
                return this.c148Field;
            }
            set {
                this.c148Field = value;
                this.RaisePropertyChanged("c148");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=102)]
        public long c149 {
            get {
                return this.c149Field;
            }
            set {
                this.c149Field = value;
                this.RaisePropertyChanged("c149");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=103)]
        public long c150 {
            get {
                return this.c150Field;
            }
            set {
                this.c150Field = value;
                this.RaisePropertyChanged("c150");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=104)]
        public long c151 {
            get {
                return this.c151Field;
            }
            set {
                this.c151Field = value;
                this.RaisePropertyChanged("c151");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=105)]
        public long c152 {
            get {
                return this.c152Field;
            }
            set {
                this.c152Field = value;
                this.RaisePropertyChanged("c152");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=106)]
        public long c153 {
            get {
                return this.c153Field;
            }
            set {
                this.c153Field = value;
                this.RaisePropertyChanged("c153");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=107)]
        public long c154 {
            get {
                return this.c154Field;
            }
            set {
                this.c154Field = value;
                this.RaisePropertyChanged("c154");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=108)]
        public long c155 {
            get {
                return this.c155Field;
            }
            set {
                this.c155Field = value;
                this.RaisePropertyChanged("c155");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=109)]
        public long c156 {
            get {
                return this.c156Field;
            }
            set {
                this.c156Field = value;
                this.RaisePropertyChanged("c156");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=110)]
        public long c157 {
            get {
                return this.c157Field;
            }
            set {
                this.c157Field = value;
                this.RaisePropertyChanged("c157");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=111)]
        public long c158 {
            get {
                return this.c158Field;
            }
            set {
                this.c158Field = value;
                this.RaisePropertyChanged("c158");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=112)]
        public long c159 {
            get {
                return this.c159Field;
            }
            set {
                this.c159Field = value;
                this.RaisePropertyChanged("c159");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=113)]
        public long c160 {
            get {
                return this.c160Field;
            }
            set {
                this.c160Field = value;
                this.RaisePropertyChanged("c160");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=114)]
        public long c161 {
            get {
                return this.c161Field;
            }
            set {
                this.c161Field = value;
                this.RaisePropertyChanged("c161");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=115)]
        public long c177 {
            get {
                return this.c177Field;
            }
            set {
                this.c177Field = value;
                this.RaisePropertyChanged("c177");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=116)]
        public float d40 {
            get {
                return this.d40Field;
            }
            set {
                this.d40Field = value;
                this.RaisePropertyChanged("d40");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=117)]
        public float d41 {
            get {
                return this.d41Field;
            }
            set {
                this.d41Field = value;
                this.RaisePropertyChanged("d41");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=118)]
        public float d42 {
            get {
                return this.d42Field;
            }
            set {
                this.d42Field = value;
                this.RaisePropertyChanged("d42");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=119)]
        public float d43 {
            get {
                return this.d43Field;
            }
            set {
                this.d43Field = value;
                this.RaisePropertyChanged("d43");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=120)]
        public float d65 {
            get {
                return this.d65Field;
            }
            set {
                this.d65Field = value;
                this.RaisePropertyChanged("d65");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=121)]
        public string d50 {
            get {
                return this.d50Field;
            }
            set {
                this.d50Field = value;
                this.RaisePropertyChanged("d50");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=122)]
        public string d51 {
            get {
                return this.d51Field;
            }
            set {
                this.d51Field = value;
                this.RaisePropertyChanged("d51");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=123)]
        public bool L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
                this.RaisePropertyChanged("L");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=124)]
        public string s12 {
            get {
                return this.s12Field;
            }
            set {
                this.s12Field = value;
                this.RaisePropertyChanged("s12");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=125)]
        public string s13 {
            get {
                return this.s13Field;
            }
            set {
                this.s13Field = value;
                this.RaisePropertyChanged("s13");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=126)]
        public string s14 {
            get {
                return this.s14Field;
            }
            set {
                this.s14Field = value;
                this.RaisePropertyChanged("s14");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=127)]
        public string s15 {
            get {
                return this.s15Field;
            }
            set {
                this.s15Field = value;
                this.RaisePropertyChanged("s15");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=128)]
        public System.Nullable<System.DateTime> s16 {
            get {
                return this.s16Field;
            }
            set {
                this.s16Field = value;
                this.RaisePropertyChanged("s16");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=129)]
        public System.Nullable<System.DateTime> s17 {
            get {
                return this.s17Field;
            }
            set {
                this.s17Field = value;
                this.RaisePropertyChanged("s17");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=130)]
        public long i5 {
            get {
                return this.i5Field;
            }
            set {
                this.i5Field = value;
                this.RaisePropertyChanged("i5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=131)]
        public string s29 {
            get {
                return this.s29Field;
            }
            set {
                this.s29Field = value;
                this.RaisePropertyChanged("s29");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=132)]
        public string s30 {
            get {
                return this.s30Field;
            }
            set {
                this.s30Field = value;
                this.RaisePropertyChanged("s30");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=133)]
        public short s36 {
            get {
                return this.s36Field;
            }
            set {
                this.s36Field = value;
                this.RaisePropertyChanged("s36");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=134)]
        public System.DateTime s31 {
            get {
                return this.s31Field;
            }
            set {
                this.s31Field = value;
                this.RaisePropertyChanged("s31");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=135)]
        public System.Nullable<System.DateTime> s32 {
            get {
                return this.s32Field;
            }
            set {
                this.s32Field = value;
                this.RaisePropertyChanged("s32");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=136)]
        public string s33 {
            get {
                return this.s33Field;
            }
            set {
                this.s33Field = value;
                this.RaisePropertyChanged("s33");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=137)]
        public System.Nullable<short> s34 {
            get {
                return this.s34Field;
            }
            set {
                this.s34Field = value;
                this.RaisePropertyChanged("s34");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=138)]
        public System.Nullable<short> s35 {
            get {
                return this.s35Field;
            }
            set {
                this.s35Field = value;
                this.RaisePropertyChanged("s35");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=139)]
        public string s8 {
            get {
                return this.s8Field;
            }
            set {
                this.s8Field = value;
                this.RaisePropertyChanged("s8");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=140)]
        public System.Nullable<System.DateTime> s9 {
            get {
                return this.s9Field;
            }
            set {
                this.s9Field = value;
                this.RaisePropertyChanged("s9");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=141)]
        public System.Nullable<System.DateTime> s10 {
            get {
                return this.s10Field;
            }
            set {
                this.s10Field = value;
                this.RaisePropertyChanged("s10");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=142)]
        public string s11 {
            get {
                return this.s11Field;
            }
            set {
                this.s11Field = value;
                this.RaisePropertyChanged("s11");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=143)]
        public System.Nullable<short> s18 {
            get {
                return this.s18Field;
            }
            set {
                this.s18Field = value;
                this.RaisePropertyChanged("s18");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=144)]
        public string s19 {
            get {
                return this.s19Field;
            }
            set {
                this.s19Field = value;
                this.RaisePropertyChanged("s19");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=145)]
        public string s20 {
            get {
                return this.s20Field;
            }
            set {
                this.s20Field = value;
                this.RaisePropertyChanged("s20");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=146)]
        public string s21 {
            get {
                return this.s21Field;
            }
            set {
                this.s21Field = value;
                this.RaisePropertyChanged("s21");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=147)]
        public string s22 {
            get {
                return this.s22Field;
            }
            set {
                this.s22Field = value;
                this.RaisePropertyChanged("s22");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=148)]
        public System.Nullable<int> s23 {
            get {
                return this.s23Field;
            }
            set {
                this.s23Field = value;
                this.RaisePropertyChanged("s23");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=149)]
        public System.Nullable<System.DateTime> s24 {
            get {
                return this.s24Field;
            }
            set {
                this.s24Field = value;
                this.RaisePropertyChanged("s24");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=150)]
        public System.Nullable<long> s25 {
            get {
                return this.s25Field;
            }
            set {
                this.s25Field = value;
                this.RaisePropertyChanged("s25");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=151)]
        public System.Nullable<bool> s26 {
            get {
                return this.s26Field;
            }
            set {
                this.s26Field = value;
                this.RaisePropertyChanged("s26");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=152)]
        public System.Nullable<bool> s27 {
            get {
                return this.s27Field;
            }
            set {
                this.s27Field = value;
                this.RaisePropertyChanged("s27");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=153)]
        public System.Nullable<System.DateTime> s28 {
            get {
                return this.s28Field;
            }
            set {
                this.s28Field = value;
                this.RaisePropertyChanged("s28");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=154)]
        public string s1 {
            get {
                return this.s1Field;
            }
            set {
                this.s1Field = value;
                this.RaisePropertyChanged("s1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=155)]
        public string s2 {
            get {
                return this.s2Field;
            }
            set {
                this.s2Field = value;
                this.RaisePropertyChanged("s2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=156)]
        public string s3 {
            get {
                return this.s3Field;
            }
            set {
                this.s3Field = value;
                this.RaisePropertyChanged("s3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=157)]
        public System.Nullable<System.DateTime> s4 {
            get {
                return this.s4Field;
            }
            set {
                this.s4Field = value;
                this.RaisePropertyChanged("s4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=158)]
        public System.Nullable<System.DateTime> s5 {
            get {
                return this.s5Field;
            }
            set {
                this.s5Field = value;
                this.RaisePropertyChanged("s5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=159)]
        public System.Nullable<System.DateTime> s6 {
            get {
                return this.s6Field;
            }
            set {
                this.s6Field = value;
                this.RaisePropertyChanged("s6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=160)]
        public string s7 {
            get {
                return this.s7Field;
            }
            set {
                this.s7Field = value;
                this.RaisePropertyChanged("s7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=161)]
        public System.Nullable<int> i2 {
            get {
                return this.i2Field;
            }
            set {
                this.i2Field = value;
                this.RaisePropertyChanged("i2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=162)]
        public System.Nullable<long> i4 {
            get {
                return this.i4Field;
            }
            set {
                this.i4Field = value;
                this.RaisePropertyChanged("i4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=163)]
        public System.Nullable<int> i1 {
            get {
                return this.i1Field;
            }
            set {
                this.i1Field = value;
                this.RaisePropertyChanged("i1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=164)]
        public System.Nullable<int> i3 {
            get {
                return this.i3Field;
            }
            set {
                this.i3Field = value;
                this.RaisePropertyChanged("i3");
            }
        }
    }
}
