namespace CCRCustomReportSchedulerTask.customReportingService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class vwCustomReportingSystemDowntime : global::CCRCustomReportSchedulerTask.customReportingService.EntityObject {
        
        private int i6Field;

        private System.Nullable<System.DateTime> s38Field;

        private System.Nullable<System.DateTime> s37Field;

        private int i1Field;

        private string s1Field;

        private string s2Field;

        private string s3Field;

        private System.Nullable<System.DateTime> s4Field;

        private System.DateTime s5Field;

        private System.Nullable<System.DateTime> s6Field;

        private string s7Field;

        private bool lField;

        private string d15Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int i6 {
            get {
                return this.i6Field;
            }
            set {
                this.i6Field = value;
                this.RaisePropertyChanged("i6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> s38 {
            get {
                return this.s38Field;
            }
            set {
                this.s38Field = value;
                this.RaisePropertyChanged("s38");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> s37 {
            get {
                return this.s37Field;
            }
            set {
                this.s37Field = value;
                this.RaisePropertyChanged("s37");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int i1 {
            get {
                return this.i1Field;
            }
            set {
                this.i1Field = value;
                this.RaisePropertyChanged("i1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string s1 {
            get {
                return this.s1Field;
            }
            set {
                this.s1Field = value;
                this.RaisePropertyChanged("s1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string s2 {
            get {
                return this.s2Field;
            }
            set {
                this.s2Field = value;
                this.RaisePropertyChanged("s2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string s3 {
            get {
                return this.s3Field;
            }
            set {
                this.s3Field = value;
                this.RaisePropertyChanged("s3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> s4 {
            get {
                return this.s4Field;
            }
            set {
                this.s4Field = value;
                this.RaisePropertyChanged("s4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime s5 {
            get {
                return this.s5Field;
            }
            set {
                this.s5Field = value;
                this.RaisePropertyChanged("s5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> s6 {
            get {
                return this.s6Field;
            }
            set {
                this.s6Field = value;
                this.RaisePropertyChanged("s6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string s7 {
            get {
                return this.s7Field;
            }
            set {
                this.s7Field = value;
                this.RaisePropertyChanged("s7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
                this.RaisePropertyChanged("L");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string d15 {
            get {
                return this.d15Field;
            }
            set {
                this.d15Field = value;
                this.RaisePropertyChanged("d15");
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class vwCustomReportingMessage : global::CCRCustomReportSchedulerTask.customReportingService.EntityObject {
        
        private int i11Field;

        private string s61Field;

        private short s62Field;

        private string s63Field;

        private string s64Field;

        private System.DateTime s65Field;

        private short s66Field;

        private short s67Field;

        private short s68Field;

        private System.Nullable<System.DateTime> s69Field;

        private string s70Field;

        private short s71Field;

        private short s72Field;

        private int i10Field;

        private string s60Field;

        private string s73Field;

        private string d7Field;

        private int d9Field;

        private string d16Field;

        private string d17Field;

        private string d18Field;

        private bool lField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int i11 {
            get {
                return this.i11Field;
            }
            set {
                this.i11Field = value;
                this.RaisePropertyChanged("i11");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string s61 {
            get {
                return this.s61Field;
            }
            set {
                this.s61Field = value;
                this.RaisePropertyChanged("s61");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public short s62 {
            get {
                return this.s62Field;
            }
            set {
                this.s62Field = value;
                this.RaisePropertyChanged("s62");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string s63 {
            get {
                return this.s63Field;
            }
            set {
                this.s63Field = value;
                this.RaisePropertyChanged("s63");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string s64 {
            get {
                return this.s64Field;
            }
            set {
                this.s64Field = value;
                this.RaisePropertyChanged("s64");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime s65 {
            get {
                return this.s65Field;
            }
            set {
                this.s65Field = value;
                this.RaisePropertyChanged("s65");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public short s66 {
            get {
                return this.s66Field;
            }
            set {
                this.s66Field = value;
                this.RaisePropertyChanged("s66");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public short s67 {
            get {
                return this.s67Field;
            }
            set {
                this.s67Field = value;
                this.RaisePropertyChanged("s67");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public short s68 {
            get {
                return this.s68Field;
            }
            set {
                this.s68Field = value;
                this.RaisePropertyChanged("s68");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> s69 {
            get {
                return this.s69Field;
            }
            set {
                this.s69Field = value;
                this.RaisePropertyChanged("s69");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string s70 {
            get {
                return this.s70Field;
            }
            set {
                this.s70Field = value;
                this.RaisePropertyChanged("s70");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public short s71 {
            get {
                return this.s71Field;
            }
            set {
                this.s71Field = value;
                this.RaisePropertyChanged("s71");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public short s72 {
            get {
                return this.s72Field;
            }
            set {
                this.s72Field = value;
                this.RaisePropertyChanged("s72");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int i10 {
            get {
                return this.i10Field;
            }
            set {
                this.i10Field = value;
                this.RaisePropertyChanged("i10");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string s60 {
            get {
                return this.s60Field;
            }
            set {
                this.s60Field = value;
                this.RaisePropertyChanged("s60");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string s73 {
            get {
                return this.s73Field;
            }
            set {
                this.s73Field = value;
                this.RaisePropertyChanged("s73");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string d7 {
            get {
                return this.d7Field;
            }
            set {
                this.d7Field = value;
                this.RaisePropertyChanged("d7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public int d9 {
            get {
                return this.d9Field;
            }
            set {
                this.d9Field = value;
                this.RaisePropertyChanged("d9");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string d16 {
            get {
                return this.d16Field;
            }
            set {
                this.d16Field = value;
                this.RaisePropertyChanged("d16");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string d17 {
            get {
                return this.d17Field;
            }
            set {
                this.d17Field = value;
                this.RaisePropertyChanged("d17");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string d18 {
            get {
                return this.d18Field;
            }
            set {
                this.d18Field = value;
                this.RaisePropertyChanged("d18");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class vwCustomReportingAlarm : global::CCRCustomReportSchedulerTask.customReportingService.EntityObject {
        
        private string s52Field;

        private int i9Field;

        private System.Nullable<double> s53Field;

        private System.Nullable<double> s54Field;

        private double s55Field;

        private short s56Field;

        private System.DateTime s57Field;

        private System.Nullable<double> s58Field;

        private System.Nullable<System.DateTime> s59Field;

        private int i8Field;

        private short s42Field;

        private short s43Field;

        private int i7Field;

        private short s44Field;

        private System.Nullable<double> s45Field;

        private System.Nullable<double> s46Field;

        private System.DateTime s47Field;

        private System.Nullable<System.DateTime> s48Field;

        private System.Nullable<int> s49Field;

        private string s39Field;

        private System.DateTime s40Field;

        private System.Nullable<System.DateTime> s41Field;

        private string s12Field;

        private System.Nullable<System.DateTime> s17Field;

        private System.DateTime s16Field;

        private string s15Field;

        private string s14Field;

        private string s13Field;

        private int i3Field;

        private System.Nullable<int> i1Field;

        private string s1Field;

        private string s2Field;

        private string s3Field;

        private string s7Field;

        private System.Nullable<System.DateTime> s5Field;

        private System.Nullable<System.DateTime> s6Field;

        private System.Nullable<System.DateTime> s4Field;

        private string s50Field;

        private string d8Field;

        private string d10Field;

        private string d11Field;

        private string d12Field;

        private string d13Field;

        private string d14Field;

        private bool lField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string s52 {
            get {
                return this.s52Field;
            }
            set {
                this.s52Field = value;
                this.RaisePropertyChanged("s52");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int i9 {
            get {
                return this.i9Field;
            }
            set {
                this.i9Field = value;
                this.RaisePropertyChanged("i9");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<double> s53 {
            get {
                return this.s53Field;
            }
            set {
                this.s53Field = value;
                this.RaisePropertyChanged("s53");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<double> s54 {
            get {
                return this.s54Field;
            }
            set {
                this.s54Field = value;
                this.RaisePropertyChanged("s54");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double s55 {
            get {
                return this.s55Field;
            }
            set {
                this.s55Field = value;
                this.RaisePropertyChanged("s55");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public short s56 {
            get {
                return this.s56Field;
            }
            set {
                this.s56Field = value;
                this.RaisePropertyChanged("s56");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime s57 {
            get {
                return this.s57Field;
            }
            set {
                this.s57Field = value;
                this.RaisePropertyChanged("s57");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<double> s58 {
            get {
                return this.s58Field;
            }
            set {
                this.s58Field = value;
                this.RaisePropertyChanged("s58");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> s59 {
            get {
                return this.s59Field;
            }
            set {
                this.s59Field = value;
                this.RaisePropertyChanged("s59");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int i8 {
            get {
                return this.i8Field;
            }
            set {
                this.i8Field = value;
                this.RaisePropertyChanged("i8");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public short s42 {
            get {
                return this.s42Field;
            }
            set {
                this.s42Field = value;
                this.RaisePropertyChanged("s42");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public short s43 {
            get {
                return this.s43Field;
            }
            set {
                this.s43Field = value;
                this.RaisePropertyChanged("s43");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int i7 {
            get {
                return this.i7Field;
            }
            set {
                this.i7Field = value;
                this.RaisePropertyChanged("i7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public short s44 {
            get {
                return this.s44Field;
            }
            set {
                this.s44Field = value;
                this.RaisePropertyChanged("s44");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<double> s45 {
            get {
                return this.s45Field;
            }
            set {
                this.s45Field = value;
                this.RaisePropertyChanged("s45");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<double> s46 {
            get {
                return this.s46Field;
            }
            set {
                this.s46Field = value;
                this.RaisePropertyChanged("s46");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public System.DateTime s47 {
            get {
                return this.s47Field;
            }
            set {
                this.s47Field = value;
                this.RaisePropertyChanged("s47");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<System.DateTime> s48 {
            get {
                return this.s48Field;
            }
            set {
                this.s48Field = value;
                this.RaisePropertyChanged("s48");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<int> s49 {
            get {
                return this.s49Field;
            }
            set {
                this.s49Field = value;
                this.RaisePropertyChanged("s49");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string s39 {
            get {
                return this.s39Field;
            }
            set {
                this.s39Field = value;
                this.RaisePropertyChanged("s39");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public System.DateTime s40 {
            get {
                return this.s40Field;
            }
            set {
                this.s40Field = value;
                this.RaisePropertyChanged("s40");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<System.DateTime> s41 {
            get {
                return this.s41Field;
            }
            set {
                this.s41Field = value;
                this.RaisePropertyChanged("s41");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string s12 {
            get {
                return this.s12Field;
            }
            set {
                this.s12Field = value;
                this.RaisePropertyChanged("s12");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<System.DateTime> s17 {
            get {
                return this.s17Field;
            }
            set {
                this.s17Field = value;
                this.RaisePropertyChanged("s17");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public System.DateTime s16 {
            get {
                return this.s16Field;
            }
            set {
                this.s16Field = value;
                this.RaisePropertyChanged("s16");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string s15 {
            get {
                return this.s15Field;
            }
            set {
                this.s15Field = value;
                this.RaisePropertyChanged("s15");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string s14 {
            get {
                return this.s14Field;
            }
            set {
                this.s14Field = value;
                this.RaisePropertyChanged("s14");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string s13 {
            get {
                return this.s13Field;
            }
            set {
                this.s13Field = value;
                this.RaisePropertyChanged("s13");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public int i3 {
            get {
                return this.i3Field;
            }
            set {
                this.i3Field = value;
                this.RaisePropertyChanged("i3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<int> i1 {
            get {
                return this.i1Field;
            }
            set {
                this.i1Field = value;
                this.RaisePropertyChanged("i1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string s1 {
            get {
                return this.s1Field;
            }
            set {
                this.s1Field = value;
                this.RaisePropertyChanged("s1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public string s2 {
            get {
                return this.s2Field;
            }
            set {
                this.s2Field = value;
                this.RaisePropertyChanged("s2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public string s3 {
            get {
                return this.s3Field;
            }
            set {
                this.s3Field = value;
                this.RaisePropertyChanged("s3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string s7 {
            get {
                return this.s7Field;
            }
            set {
                this.s7Field = value;
                this.RaisePropertyChanged("s7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<System.DateTime> s5 {
            get {
                return this.s5Field;
            }
            set {
                this.s5Field = value;
                this.RaisePropertyChanged("s5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<System.DateTime> s6 {
            get {
                return this.s6Field;
            }
            set {
                this.s6Field = value;
                this.RaisePropertyChanged("s6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<System.DateTime> s4 {
            get {
                return this.s4Field;
            }
            set {
                this.s4Field = value;
                this.RaisePropertyChanged("s4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string s50 {
            get {
                return this.s50Field;
            }
            set {
                this.s50Field = value;
                this.RaisePropertyChanged("s50");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string d8 {
            get {
                return this.d8Field;
            }
            set {
                this.d8Field = value;
                this.RaisePropertyChanged("d8");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public string d10 {
            get {
                return this.d10Field;
            }
            set {
                this.d10Field = value;
                this.RaisePropertyChanged("d10");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public string d11 {
            get {
                return this.d11Field;
            }
            set {
                this.d11Field = value;
                this.RaisePropertyChanged("d11");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string d12 {
            get {
                return this.d12Field;
            }
            set {
                this.d12Field = value;
                this.RaisePropertyChanged("d12");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string d13 {
            get {
                return this.d13Field;
            }
            set {
                this.d13Field = value;
                this.RaisePropertyChanged("d13");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public string d14 {
            get {
                return this.d14Field;
            }
            set {
                this.d14Field = value;
                this.RaisePropertyChanged("d14");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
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
