using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CCRCustomReportingService
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="vwCustomReportingCallsNew")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class vwCustomReportingCallsNew : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new vwCustomReportingCallsNew object.
        /// </summary>
        /// <param name="s18">Initial value of the s18 property.</param>
        /// <param name="s23">Initial value of the s23 property.</param>
        /// <param name="s24">Initial value of the s24 property.</param>
        /// <param name="s26">Initial value of the s26 property.</param>
        /// <param name="s27">Initial value of the s27 property.</param>
        /// <param name="s2">Initial value of the s2 property.</param>
        /// <param name="s5">Initial value of the s5 property.</param>
        /// <param name="i4">Initial value of the i4 property.</param>
        /// <param name="i1">Initial value of the i1 property.</param>
        /// <param name="s82">Initial value of the s82 property.</param>
        /// <param name="s83">Initial value of the s83 property.</param>
        /// <param name="s84">Initial value of the s84 property.</param>
        /// <param name="s85">Initial value of the s85 property.</param>
        /// <param name="s86">Initial value of the s86 property.</param>
        /// <param name="s87">Initial value of the s87 property.</param>
        /// <param name="s88">Initial value of the s88 property.</param>
        /// <param name="s89">Initial value of the s89 property.</param>
        /// <param name="s90">Initial value of the s90 property.</param>
        /// <param name="s91">Initial value of the s91 property.</param>
        /// <param name="s92">Initial value of the s92 property.</param>
        /// <param name="s93">Initial value of the s93 property.</param>
        /// <param name="s94">Initial value of the s94 property.</param>
        /// <param name="s95">Initial value of the s95 property.</param>
        /// <param name="s96">Initial value of the s96 property.</param>
        /// <param name="s97">Initial value of the s97 property.</param>
        /// <param name="s98">Initial value of the s98 property.</param>
        /// <param name="s99">Initial value of the s99 property.</param>
        /// <param name="s79">Initial value of the s79 property.</param>
        /// <param name="g1">Initial value of the g1 property.</param>
        public static vwCustomReportingCallsNew CreatevwCustomReportingCallsNew(global::System.Int16 s18, global::System.Int32 s23, global::System.DateTime s24, global::System.Boolean s26, global::System.Boolean s27, global::System.String s2, global::System.DateTime s5, global::System.Int64 i4, global::System.Int32 i1, global::System.Int32 s82, global::System.Int32 s83, global::System.Int32 s84, global::System.Int32 s85, global::System.Int32 s86, global::System.Int32 s87, global::System.Int32 s88, global::System.Int32 s89, global::System.Int32 s90, global::System.Int32 s91, global::System.Int32 s92, global::System.Int32 s93, global::System.Int32 s94, global::System.Int32 s95, global::System.Int32 s96, global::System.Int32 s97, global::System.Int32 s98, global::System.Int32 s99, global::System.Int32 s79, global::System.Guid g1)
        {
            vwCustomReportingCallsNew vwCustomReportingCallsNew = new vwCustomReportingCallsNew();
            vwCustomReportingCallsNew.s18 = s18;
            vwCustomReportingCallsNew.s23 = s23;
            vwCustomReportingCallsNew.s24 = s24;
            vwCustomReportingCallsNew.s26 = s26;
            vwCustomReportingCallsNew.s27 = s27;
            vwCustomReportingCallsNew.s2 = s2;
            vwCustomReportingCallsNew.s5 = s5;
            vwCustomReportingCallsNew.i4 = i4;
            vwCustomReportingCallsNew.i1 = i1;
            vwCustomReportingCallsNew.s82 = s82;
            vwCustomReportingCallsNew.s83 = s83;
            vwCustomReportingCallsNew.s84 = s84;
            vwCustomReportingCallsNew.s85 = s85;
            vwCustomReportingCallsNew.s86 = s86;
            vwCustomReportingCallsNew.s87 = s87;
            vwCustomReportingCallsNew.s88 = s88;
            vwCustomReportingCallsNew.s89 = s89;
            vwCustomReportingCallsNew.s90 = s90;
            vwCustomReportingCallsNew.s91 = s91;
            vwCustomReportingCallsNew.s92 = s92;
            vwCustomReportingCallsNew.s93 = s93;
            vwCustomReportingCallsNew.s94 = s94;
            vwCustomReportingCallsNew.s95 = s95;
            vwCustomReportingCallsNew.s96 = s96;
            vwCustomReportingCallsNew.s97 = s97;
            vwCustomReportingCallsNew.s98 = s98;
            vwCustomReportingCallsNew.s99 = s99;
            vwCustomReportingCallsNew.s79 = s79;
            vwCustomReportingCallsNew.g1 = g1;
            return vwCustomReportingCallsNew;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for s12 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s12
        {
            get
            {
                return _s12;
            }
            set
            {
                OnS12Changing(value);
                ReportPropertyChanging("s12");
                _s12 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s12");
                OnS12Changed();
            }
        }
        private global::System.String _s12;
        partial void OnS12Changing(global::System.String value);
        partial void OnS12Changed();
    
        /// <summary>
        /// There are no comments for s13 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s13
        {
            get
            {
                return _s13;
            }
            set
            {
                OnS13Changing(value);
                ReportPropertyChanging("s13");
                _s13 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s13");
                OnS13Changed();
            }
        }
        private global::System.String _s13;
        partial void OnS13Changing(global::System.String value);
        partial void OnS13Changed();
    
        /// <summary>
        /// There are no comments for s14 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s14
        {
            get
            {
                return _s14;
            }
            set
            {
                OnS14Changing(value);
                ReportPropertyChanging("s14");
                _s14 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s14");
                OnS14Changed();
            }
        }
        private global::System.String _s14;
        partial void OnS14Changing(global::System.String value);
        partial void OnS14Changed();
    
        /// <summary>
        /// There are no comments for s15 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s15
        {
            get
            {
                return _s15;
            }
            set
            {
                OnS15Changing(value);
                ReportPropertyChanging("s15");
                _s15 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s15");
                OnS15Changed();
            }
        }
        private global::System.String _s15;
        partial void OnS15Changing(global::System.String value);
        partial void OnS15Changed();
    
        /// <summary>
        /// There are no comments for s16 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s16
        {
            get
            {
                return _s16;
            }
            set
            {
                OnS16Changing(value);
                ReportPropertyChanging("s16");
                _s16 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s16");
                OnS16Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _s16;
        partial void OnS16Changing(global::System.DateTime? value);
        partial void OnS16Changed();
    
        /// <summary>
        /// There are no comments for s17 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s17
        {
            get
            {
                return _s17;
            }
            set
            {
                OnS17Changing(value);
                ReportPropertyChanging("s17");
                _s17 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s17");
                OnS17Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _s17;
        partial void OnS17Changing(global::System.DateTime? value);
        partial void OnS17Changed();
    
        /// <summary>
        /// There are no comments for s8 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s8
        {
            get
            {
                return _s8;
            }
            set
            {
                OnS8Changing(value);
                ReportPropertyChanging("s8");
                _s8 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s8");
                OnS8Changed();
            }
        }
        private global::System.String _s8;
        partial void OnS8Changing(global::System.String value);
        partial void OnS8Changed();
    
        /// <summary>
        /// There are no comments for s9 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s9
        {
            get
            {
                return _s9;
            }
            set
            {
                OnS9Changing(value);
                ReportPropertyChanging("s9");
                _s9 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s9");
                OnS9Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _s9;
        partial void OnS9Changing(global::System.DateTime? value);
        partial void OnS9Changed();
    
        /// <summary>
        /// There are no comments for s10 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s10
        {
            get
            {
                return _s10;
            }
            set
            {
                OnS10Changing(value);
                ReportPropertyChanging("s10");
                _s10 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s10");
                OnS10Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _s10;
        partial void OnS10Changing(global::System.DateTime? value);
        partial void OnS10Changed();
    
        /// <summary>
        /// There are no comments for s11 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s11
        {
            get
            {
                return _s11;
            }
            set
            {
                OnS11Changing(value);
                ReportPropertyChanging("s11");
                _s11 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s11");
                OnS11Changed();
            }
        }
        private global::System.String _s11;
        partial void OnS11Changing(global::System.String value);
        partial void OnS11Changed();
    
        /// <summary>
        /// There are no comments for s18 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 s18
        {
            get
            {
                return _s18;
            }
            set
            {
                OnS18Changing(value);
                ReportPropertyChanging("s18");
                _s18 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s18");
                OnS18Changed();
            }
        }
        private global::System.Int16 _s18;
        partial void OnS18Changing(global::System.Int16 value);
        partial void OnS18Changed();
    
        /// <summary>
        /// There are no comments for s19 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s19
        {
            get
            {
                return _s19;
            }
            set
            {
                OnS19Changing(value);
                ReportPropertyChanging("s19");
                _s19 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s19");
                OnS19Changed();
            }
        }
        private global::System.String _s19;
        partial void OnS19Changing(global::System.String value);
        partial void OnS19Changed();
    
        /// <summary>
        /// There are no comments for s20 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s20
        {
            get
            {
                return _s20;
            }
            set
            {
                OnS20Changing(value);
                ReportPropertyChanging("s20");
                _s20 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s20");
                OnS20Changed();
            }
        }
        private global::System.String _s20;
        partial void OnS20Changing(global::System.String value);
        partial void OnS20Changed();
    
        /// <summary>
        /// There are no comments for s21 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s21
        {
            get
            {
                return _s21;
            }
            set
            {
                OnS21Changing(value);
                ReportPropertyChanging("s21");
                _s21 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s21");
                OnS21Changed();
            }
        }
        private global::System.String _s21;
        partial void OnS21Changing(global::System.String value);
        partial void OnS21Changed();
    
        /// <summary>
        /// There are no comments for s22 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s22
        {
            get
            {
                return _s22;
            }
            set
            {
                OnS22Changing(value);
                ReportPropertyChanging("s22");
                _s22 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s22");
                OnS22Changed();
            }
        }
        private global::System.String _s22;
        partial void OnS22Changing(global::System.String value);
        partial void OnS22Changed();
    
        /// <summary>
        /// There are no comments for s23 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s23
        {
            get
            {
                return _s23;
            }
            set
            {
                OnS23Changing(value);
                ReportPropertyChanging("s23");
                _s23 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s23");
                OnS23Changed();
            }
        }
        private global::System.Int32 _s23;
        partial void OnS23Changing(global::System.Int32 value);
        partial void OnS23Changed();
    
        /// <summary>
        /// There are no comments for s24 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime s24
        {
            get
            {
                return _s24;
            }
            set
            {
                OnS24Changing(value);
                ReportPropertyChanging("s24");
                _s24 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s24");
                OnS24Changed();
            }
        }
        private global::System.DateTime _s24;
        partial void OnS24Changing(global::System.DateTime value);
        partial void OnS24Changed();
    
        /// <summary>
        /// There are no comments for s25 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> s25
        {
            get
            {
                return _s25;
            }
            set
            {
                OnS25Changing(value);
                ReportPropertyChanging("s25");
                _s25 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s25");
                OnS25Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _s25;
        partial void OnS25Changing(global::System.Int64? value);
        partial void OnS25Changed();
    
        /// <summary>
        /// There are no comments for s26 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s26
        {
            get
            {
                return _s26;
            }
            set
            {
                OnS26Changing(value);
                ReportPropertyChanging("s26");
                _s26 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s26");
                OnS26Changed();
            }
        }
        private global::System.Boolean _s26;
        partial void OnS26Changing(global::System.Boolean value);
        partial void OnS26Changed();
    
        /// <summary>
        /// There are no comments for s27 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s27
        {
            get
            {
                return _s27;
            }
            set
            {
                OnS27Changing(value);
                ReportPropertyChanging("s27");
                _s27 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s27");
                OnS27Changed();
            }
        }
        private global::System.Boolean _s27;
        partial void OnS27Changing(global::System.Boolean value);
        partial void OnS27Changed();
    
        /// <summary>
        /// There are no comments for s28 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s28
        {
            get
            {
                return _s28;
            }
            set
            {
                OnS28Changing(value);
                ReportPropertyChanging("s28");
                _s28 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s28");
                OnS28Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _s28;
        partial void OnS28Changing(global::System.DateTime? value);
        partial void OnS28Changed();
    
        /// <summary>
        /// There are no comments for s1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s1
        {
            get
            {
                return _s1;
            }
            set
            {
                OnS1Changing(value);
                ReportPropertyChanging("s1");
                _s1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s1");
                OnS1Changed();
            }
        }
        private global::System.String _s1;
        partial void OnS1Changing(global::System.String value);
        partial void OnS1Changed();
    
        /// <summary>
        /// There are no comments for s2 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s2
        {
            get
            {
                return _s2;
            }
            set
            {
                OnS2Changing(value);
                ReportPropertyChanging("s2");
                _s2 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s2");
                OnS2Changed();
            }
        }
        private global::System.String _s2;
        partial void OnS2Changing(global::System.String value);
        partial void OnS2Changed();
    
        /// <summary>
        /// There are no comments for s3 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s3
        {
            get
            {
                return _s3;
            }
            set
            {
                OnS3Changing(value);
                ReportPropertyChanging("s3");
                _s3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s3");
                OnS3Changed();
            }
        }
        private global::System.String _s3;
        partial void OnS3Changing(global::System.String value);
        partial void OnS3Changed();
    
        /// <summary>
        /// There are no comments for s4 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s4
        {
            get
            {
                return _s4;
            }
            set
            {
                OnS4Changing(value);
                ReportPropertyChanging("s4");
                _s4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s4");
                OnS4Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _s4;
        partial void OnS4Changing(global::System.DateTime? value);
        partial void OnS4Changed();
    
        /// <summary>
        /// There are no comments for s5 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime s5
        {
            get
            {
                return _s5;
            }
            set
            {
                OnS5Changing(value);
                ReportPropertyChanging("s5");
                _s5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s5");
                OnS5Changed();
            }
        }
        private global::System.DateTime _s5;
        partial void OnS5Changing(global::System.DateTime value);
        partial void OnS5Changed();
    
        /// <summary>
        /// There are no comments for s6 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s6
        {
            get
            {
                return _s6;
            }
            set
            {
                OnS6Changing(value);
                ReportPropertyChanging("s6");
                _s6 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s6");
                OnS6Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _s6;
        partial void OnS6Changing(global::System.DateTime? value);
        partial void OnS6Changed();
    
        /// <summary>
        /// There are no comments for s7 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s7
        {
            get
            {
                return _s7;
            }
            set
            {
                OnS7Changing(value);
                ReportPropertyChanging("s7");
                _s7 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s7");
                OnS7Changed();
            }
        }
        private global::System.String _s7;
        partial void OnS7Changing(global::System.String value);
        partial void OnS7Changed();
    
        /// <summary>
        /// There are no comments for i2 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> i2
        {
            get
            {
                return _i2;
            }
            set
            {
                OnI2Changing(value);
                ReportPropertyChanging("i2");
                _i2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i2");
                OnI2Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _i2;
        partial void OnI2Changing(global::System.Int32? value);
        partial void OnI2Changed();
    
        /// <summary>
        /// There are no comments for i4 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 i4
        {
            get
            {
                return _i4;
            }
            set
            {
                OnI4Changing(value);
                ReportPropertyChanging("i4");
                _i4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i4");
                OnI4Changed();
            }
        }
        private global::System.Int64 _i4;
        partial void OnI4Changing(global::System.Int64 value);
        partial void OnI4Changed();
    
        /// <summary>
        /// There are no comments for i1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 i1
        {
            get
            {
                return _i1;
            }
            set
            {
                OnI1Changing(value);
                ReportPropertyChanging("i1");
                _i1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i1");
                OnI1Changed();
            }
        }
        private global::System.Int32 _i1;
        partial void OnI1Changing(global::System.Int32 value);
        partial void OnI1Changed();
    
        /// <summary>
        /// There are no comments for i3 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> i3
        {
            get
            {
                return _i3;
            }
            set
            {
                OnI3Changing(value);
                ReportPropertyChanging("i3");
                _i3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i3");
                OnI3Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _i3;
        partial void OnI3Changing(global::System.Int32? value);
        partial void OnI3Changed();
    
        /// <summary>
        /// There are no comments for s80 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s80
        {
            get
            {
                return _s80;
            }
            set
            {
                OnS80Changing(value);
                ReportPropertyChanging("s80");
                _s80 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s80");
                OnS80Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _s80;
        partial void OnS80Changing(global::System.DateTime? value);
        partial void OnS80Changed();
    
        /// <summary>
        /// There are no comments for s81 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s81
        {
            get
            {
                return _s81;
            }
            set
            {
                OnS81Changing(value);
                ReportPropertyChanging("s81");
                _s81 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s81");
                OnS81Changed();
            }
        }
        private global::System.String _s81;
        partial void OnS81Changing(global::System.String value);
        partial void OnS81Changed();
    
        /// <summary>
        /// There are no comments for s82 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s82
        {
            get
            {
                return _s82;
            }
            set
            {
                OnS82Changing(value);
                ReportPropertyChanging("s82");
                _s82 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s82");
                OnS82Changed();
            }
        }
        private global::System.Int32 _s82;
        partial void OnS82Changing(global::System.Int32 value);
        partial void OnS82Changed();
    
        /// <summary>
        /// There are no comments for s83 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s83
        {
            get
            {
                return _s83;
            }
            set
            {
                OnS83Changing(value);
                ReportPropertyChanging("s83");
                _s83 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s83");
                OnS83Changed();
            }
        }
        private global::System.Int32 _s83;
        partial void OnS83Changing(global::System.Int32 value);
        partial void OnS83Changed();
    
        /// <summary>
        /// There are no comments for s84 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s84
        {
            get
            {
                return _s84;
            }
            set
            {
                OnS84Changing(value);
                ReportPropertyChanging("s84");
                _s84 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s84");
                OnS84Changed();
            }
        }
        private global::System.Int32 _s84;
        partial void OnS84Changing(global::System.Int32 value);
        partial void OnS84Changed();
    
        /// <summary>
        /// There are no comments for s85 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s85
        {
            get
            {
                return _s85;
            }
            set
            {
                OnS85Changing(value);
                ReportPropertyChanging("s85");
                _s85 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s85");
                OnS85Changed();
            }
        }
        private global::System.Int32 _s85;
        partial void OnS85Changing(global::System.Int32 value);
        partial void OnS85Changed();
    
        /// <summary>
        /// There are no comments for s86 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s86
        {
            get
            {
                return _s86;
            }
            set
            {
                OnS86Changing(value);
                ReportPropertyChanging("s86");
                _s86 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s86");
                OnS86Changed();
            }
        }
        private global::System.Int32 _s86;
        partial void OnS86Changing(global::System.Int32 value);
        partial void OnS86Changed();
    
        /// <summary>
        /// There are no comments for s87 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s87
        {
            get
            {
                return _s87;
            }
            set
            {
                OnS87Changing(value);
                ReportPropertyChanging("s87");
                _s87 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s87");
                OnS87Changed();
            }
        }
        private global::System.Int32 _s87;
        partial void OnS87Changing(global::System.Int32 value);
        partial void OnS87Changed();
    
        /// <summary>
        /// There are no comments for s88 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s88
        {
            get
            {
                return _s88;
            }
            set
            {
                OnS88Changing(value);
                ReportPropertyChanging("s88");
                _s88 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s88");
                OnS88Changed();
            }
        }
        private global::System.Int32 _s88;
        partial void OnS88Changing(global::System.Int32 value);
        partial void OnS88Changed();
    
        /// <summary>
        /// There are no comments for s89 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s89
        {
            get
            {
                return _s89;
            }
            set
            {
                OnS89Changing(value);
                ReportPropertyChanging("s89");
                _s89 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s89");
                OnS89Changed();
            }
        }
        private global::System.Int32 _s89;
        partial void OnS89Changing(global::System.Int32 value);
        partial void OnS89Changed();
    
        /// <summary>
        /// There are no comments for s90 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s90
        {
            get
            {
                return _s90;
            }
            set
            {
                OnS90Changing(value);
                ReportPropertyChanging("s90");
                _s90 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s90");
                OnS90Changed();
            }
        }
        private global::System.Int32 _s90;
        partial void OnS90Changing(global::System.Int32 value);
        partial void OnS90Changed();
    
        /// <summary>
        /// There are no comments for s91 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s91
        {
            get
            {
                return _s91;
            }
            set
            {
                OnS91Changing(value);
                ReportPropertyChanging("s91");
                _s91 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s91");
                OnS91Changed();
            }
        }
        private global::System.Int32 _s91;
        partial void OnS91Changing(global::System.Int32 value);
        partial void OnS91Changed();
    
        /// <summary>
        /// There are no comments for s92 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s92
        {
            get
            {
                return _s92;
            }
            set
            {
                OnS92Changing(value);
                ReportPropertyChanging("s92");
                _s92 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s92");
                OnS92Changed();
            }
        }
        private global::System.Int32 _s92;
        partial void OnS92Changing(global::System.Int32 value);
        partial void OnS92Changed();
    
        /// <summary>
        /// There are no comments for s93 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s93
        {
            get
            {
                return _s93;
            }
            set
            {
                OnS93Changing(value);
                ReportPropertyChanging("s93");
                _s93 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s93");
                OnS93Changed();
            }
        }
        private global::System.Int32 _s93;
        partial void OnS93Changing(global::System.Int32 value);
        partial void OnS93Changed();
    
        /// <summary>
        /// There are no comments for s94 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s94
        {
            get
            {
                return _s94;
            }
            set
            {
                OnS94Changing(value);
                ReportPropertyChanging("s94");
                _s94 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s94");
                OnS94Changed();
            }
        }
        private global::System.Int32 _s94;
        partial void OnS94Changing(global::System.Int32 value);
        partial void OnS94Changed();
    
        /// <summary>
        /// There are no comments for s95 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s95
        {
            get
            {
                return _s95;
            }
            set
            {
                OnS95Changing(value);
                ReportPropertyChanging("s95");
                _s95 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s95");
                OnS95Changed();
            }
        }
        private global::System.Int32 _s95;
        partial void OnS95Changing(global::System.Int32 value);
        partial void OnS95Changed();
    
        /// <summary>
        /// There are no comments for s96 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s96
        {
            get
            {
                return _s96;
            }
            set
            {
                OnS96Changing(value);
                ReportPropertyChanging("s96");
                _s96 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s96");
                OnS96Changed();
            }
        }
        private global::System.Int32 _s96;
        partial void OnS96Changing(global::System.Int32 value);
        partial void OnS96Changed();
    
        /// <summary>
        /// There are no comments for s97 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s97
        {
            get
            {
                return _s97;
            }
            set
            {
                OnS97Changing(value);
                ReportPropertyChanging("s97");
                _s97 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s97");
                OnS97Changed();
            }
        }
        private global::System.Int32 _s97;
        partial void OnS97Changing(global::System.Int32 value);
        partial void OnS97Changed();
    
        /// <summary>
        /// There are no comments for s98 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s98
        {
            get
            {
                return _s98;
            }
            set
            {
                OnS98Changing(value);
                ReportPropertyChanging("s98");
                _s98 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s98");
                OnS98Changed();
            }
        }
        private global::System.Int32 _s98;
        partial void OnS98Changing(global::System.Int32 value);
        partial void OnS98Changed();
    
        /// <summary>
        /// There are no comments for s99 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s99
        {
            get
            {
                return _s99;
            }
            set
            {
                OnS99Changing(value);
                ReportPropertyChanging("s99");
                _s99 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s99");
                OnS99Changed();
            }
        }
        private global::System.Int32 _s99;
        partial void OnS99Changing(global::System.Int32 value);
        partial void OnS99Changed();
    
        /// <summary>
        /// There are no comments for s79 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s79
        {
            get
            {
                return _s79;
            }
            set
            {
                OnS79Changing(value);
                ReportPropertyChanging("s79");
                _s79 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s79");
                OnS79Changed();
            }
        }
        private global::System.Int32 _s79;
        partial void OnS79Changing(global::System.Int32 value);
        partial void OnS79Changed();
    
        /// <summary>
        /// There are no comments for i30 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> i30
        {
            get
            {
                return _i30;
            }
            set
            {
                OnI30Changing(value);
                ReportPropertyChanging("i30");
                _i30 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i30");
                OnI30Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _i30;
        partial void OnI30Changing(global::System.Int32? value);
        partial void OnI30Changed();
    
        /// <summary>
        /// There are no comments for i31 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> i31
        {
            get
            {
                return _i31;
            }
            set
            {
                OnI31Changing(value);
                ReportPropertyChanging("i31");
                _i31 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i31");
                OnI31Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _i31;
        partial void OnI31Changing(global::System.Int32? value);
        partial void OnI31Changed();
    
        /// <summary>
        /// There are no comments for g1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        [XmlIgnore()]
        public global::System.Guid g1
        {
            get
            {
                return _g1;
            }
            set
            {
                if (_g1 != value)
                {
                    OnG1Changing(value);
                    ReportPropertyChanging("g1");
                    _g1 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("g1");
                    OnG1Changed();
                }
            }
        }
        private global::System.Guid _g1;
        partial void OnG1Changing(global::System.Guid value);
        partial void OnG1Changed();
    
        /// <summary>
        /// There are no comments for n1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String n1
        {
            get
            {
                return _n1;
            }
            set
            {
                OnN1Changing(value);
                ReportPropertyChanging("n1");
                _n1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("n1");
                OnN1Changed();
            }
        }
        private global::System.String _n1;
        partial void OnN1Changing(global::System.String value);
        partial void OnN1Changed();
    
        /// <summary>
        /// There are no comments for n2 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String n2
        {
            get
            {
                return _n2;
            }
            set
            {
                OnN2Changing(value);
                ReportPropertyChanging("n2");
                _n2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("n2");
                OnN2Changed();
            }
        }
        private global::System.String _n2;
        partial void OnN2Changing(global::System.String value);
        partial void OnN2Changed();
    
        /// <summary>
        /// There are no comments for n3 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String n3
        {
            get
            {
                return _n3;
            }
            set
            {
                OnN3Changing(value);
                ReportPropertyChanging("n3");
                _n3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("n3");
                OnN3Changed();
            }
        }
        private global::System.String _n3;
        partial void OnN3Changing(global::System.String value);
        partial void OnN3Changed();

        #endregion
    }

    #endregion
    
}
