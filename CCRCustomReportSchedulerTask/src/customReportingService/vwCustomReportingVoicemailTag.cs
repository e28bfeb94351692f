namespace CCRCustomReportSchedulerTask.customReportingService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class vwCustomReportingVoicemailTag : global::CCRCustomReportSchedulerTask.customReportingService.EntityObject {
        
        private System.Nullable<long> i4Field;

        private System.Nullable<short> s18Field;

        private System.Nullable<int> i1Field;

        private System.Nullable<long> s25Field;

        private System.Nullable<bool> s26Field;

        private System.Nullable<System.DateTime> s24Field;

        private System.Nullable<System.DateTime> s28Field;

        private System.Nullable<bool> s27Field;

        private System.Nullable<int> s23Field;

        private string s22Field;

        private string s19Field;

        private System.Nullable<System.DateTime> s101Field;

        private string s102Field;

        private string s103Field;

        private string s104Field;

        private bool s105Field;

        private int s106Field;

        private string s1Field;

        private string s2Field;

        private string s3Field;

        private System.DateTime s5Field;

        private System.Nullable<System.DateTime> s6Field;

        private string s7Field;

        private System.Nullable<System.DateTime> s4Field;

        private string d2Field;

        private string d56Field;

        private bool d70Field;

        private bool lField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<long> i4 {
            get {
                return this.i4Field;
            }
            set {
                this.i4Field = value;
                this.RaisePropertyChanged("i4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<short> s18 {
            get {
                return this.s18Field;
            }
            set {
                this.s18Field = value;
                this.RaisePropertyChanged("s18");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> i1 {
            get {
                return this.i1Field;
            }
            set {
                this.i1Field = value;
                this.RaisePropertyChanged("i1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<long> s25 {
            get {
                return this.s25Field;
            }
            set {
                this.s25Field = value;
                this.RaisePropertyChanged("s25");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> s26 {
            get {
                return this.s26Field;
            }
            set {
                this.s26Field = value;
                this.RaisePropertyChanged("s26");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> s24 {
            get {
                return this.s24Field;
            }
            set {
                this.s24Field = value;
                this.RaisePropertyChanged("s24");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<System.DateTime> s28 {
            get {
                return this.s28Field;
            }
            set {
                this.s28Field = value;
                this.RaisePropertyChanged("s28");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> s27 {
            get {
                return this.s27Field;
            }
            set {
                this.s27Field = value;
                this.RaisePropertyChanged("s27");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> s23 {
            get {
                return this.s23Field;
            }
            set {
                this.s23Field = value;
                this.RaisePropertyChanged("s23");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string s22 {
            get {
                return this.s22Field;
            }
            set {
                this.s22Field = value;
                this.RaisePropertyChanged("s22");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string s19 {
            get {
                return this.s19Field;
            }
            set {
                this.s19Field = value;
                this.RaisePropertyChanged("s19");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> s101 {
            get {
                return this.s101Field;
            }
            set {
                this.s101Field = value;
                this.RaisePropertyChanged("s101");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string s102 {
            get {
                return this.s102Field;
            }
            set {
                this.s102Field = value;
                this.RaisePropertyChanged("s102");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string s103 {
            get {
                return this.s103Field;
            }
            set {
                this.s103Field = value;
                this.RaisePropertyChanged("s103");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string s104 {
            get {
                return this.s104Field;
            }
            set {
                this.s104Field = value;
                this.RaisePropertyChanged("s104");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool s105 {
            get {
                return this.s105Field;
            }
            set {
                this.s105Field = value;
                this.RaisePropertyChanged("s105");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public int s106 {
            get {
                return this.s106Field;
            }
            set {
                this.s106Field = value;
                this.RaisePropertyChanged("s106");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string s1 {
            get {
                return this.s1Field;
            }
            set {
                this.s1Field = value;
                this.RaisePropertyChanged("s1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string s2 {
            get {
                return this.s2Field;
            }
            set {
                this.s2Field = value;
                this.RaisePropertyChanged("s2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string s3 {
            get {
                return this.s3Field;
            }
            set {
                this.s3Field = value;
                this.RaisePropertyChanged("s3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public System.DateTime s5 {
            get {
                return this.s5Field;
            }
            set {
                this.s5Field = value;
                this.RaisePropertyChanged("s5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<System.DateTime> s6 {
            get {
                return this.s6Field;
            }
            set {
                this.s6Field = value;
                this.RaisePropertyChanged("s6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string s7 {
            get {
                return this.s7Field;
            }
            set {
                this.s7Field = value;
                this.RaisePropertyChanged("s7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<System.DateTime> s4 {
            get {
                return this.s4Field;
            }
            set {
                this.s4Field = value;
                this.RaisePropertyChanged("s4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string d2 {
            get {
                return this.d2Field;
            }
            set {
                this.d2Field = value;
                this.RaisePropertyChanged("d2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string d56 {
            get {
                return this.d56Field;
            }
            set {
                this.d56Field = value;
                this.RaisePropertyChanged("d56");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool d70 {
            get {
                return this.d70Field;
            }
            set {
                this.d70Field = value;
                this.RaisePropertyChanged("d70");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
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
