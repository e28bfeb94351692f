/*
 * Defines an Entity Framework entity class for the vwCustomReportingCallState type of the CCRModel
 * conceptual model, with each column held in a typed property backed by a private field. Every
 * setter follows the same path. It reports the change as about to happen, passes the value through
 * StructuralObject.SetValidValue, stores it, then reports the change as done. This keeps the
 * object context's change tracker and any PropertyChanged listeners in step with the fields. The
 * static factory fills exactly the members the model marks non-nullable, and all others start
 * null. g1 is the sole key member and the only setter that skips reporting when the value is
 * unchanged.
 */
using System;
namespace CCRCustomReportingService
{
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Serializable allows binary serialization. DataContract with IsReference=true makes
    /// DataContractSerializer write shared instances once and refer to them by id, and every
    /// property carries DataMember so all of them travel in that format. EdmEntityType binds the
    /// class to the model type by namespace and name, so these strings must match the conceptual
    /// model exactly or the mapping fails at load.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="CCRModel", Name="vwCustomReportingCallState")]
    public class vwCustomReportingCallState : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new vwCustomReportingCallState object.
        /// </summary>
        /// <param name="s29">Initial value of the s29 property.</param>
        /// <param name="s30">Initial value of the s30 property.</param>
        /// <param name="s18">Initial value of the s18 property.</param>
        /// <param name="s23">Initial value of the s23 property.</param>
        /// <param name="s24">Initial value of the s24 property.</param>
        /// <param name="s26">Initial value of the s26 property.</param>
        /// <param name="s27">Initial value of the s27 property.</param>
        /// <param name="i4">Initial value of the i4 property.</param>
        /// <param name="i1">Initial value of the i1 property.</param>
        /// <param name="g1">Initial value of the g1 property.</param>
        public static vwCustomReportingCallState CreatevwCustomReportingCallState(global::System.String s29, global::System.String s30, global::System.Int16 s18, global::System.Int32 s23, global::System.DateTime s24, global::System.Boolean s26, global::System.Boolean s27, global::System.Int64 i4, global::System.Int32 i1, global::System.Guid g1)
        {
            // Each assignment below goes through the property setters, so the same null checks
            // apply as for later writes. Passing null for s29 or s30 throws a ConstraintException
            // and no instance is returned. Nullable members such as s12 or s16 are not parameters
            // and stay null until set.
            vwCustomReportingCallState vwCustomReportingCallState = new vwCustomReportingCallState();
            vwCustomReportingCallState.s29 = s29;
            vwCustomReportingCallState.s30 = s30;
            vwCustomReportingCallState.s18 = s18;
            vwCustomReportingCallState.s23 = s23;
            vwCustomReportingCallState.s24 = s24;
            vwCustomReportingCallState.s26 = s26;
            vwCustomReportingCallState.s27 = s27;
            vwCustomReportingCallState.i4 = i4;
            vwCustomReportingCallState.i1 = i1;
            vwCustomReportingCallState.g1 = g1;
            return vwCustomReportingCallState;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// IsNullable=true in EdmScalarProperty lets the model accept a null here.
        /// XmlElementAttribute(IsNullable=true) makes XmlSerializer write a null string as an
        /// element marked xsi:nil instead of leaving the element out.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s12
        {
            get
            {
                return this._s12;
            }
            set
            {
                // The changing report must come before the field is written and the changed report
                // after it, because the tracker reads the old state on the first call and the new
                // state on the second. Reversing or dropping either call leaves the entity's
                // recorded state out of step with its fields.
                this.ReportPropertyChanging("s12");
                // The second argument true tells SetValidValue that null is allowed, so s12 = null
                // stores null without throwing.
                this._s12 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s12");
            }
        }
        /// <summary>
        /// Writing this field directly would bypass change reporting, and in this class it is
        /// written only by the s12 setter.
        /// </summary>
        private global::System.String _s12;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s13
        {
            get
            {
                return this._s13;
            }
            set
            {
                this.ReportPropertyChanging("s13");
                this._s13 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s13");
            }
        }
        private global::System.String _s13;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s14
        {
            get
            {
                return this._s14;
            }
            set
            {
                this.ReportPropertyChanging("s14");
                this._s14 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s14");
            }
        }
        private global::System.String _s14;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s15
        {
            get
            {
                return this._s15;
            }
            set
            {
                this.ReportPropertyChanging("s15");
                this._s15 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s15");
            }
        }
        private global::System.String _s15;
    
        /// <summary>
        /// Nullable DateTime members carry no XmlElementAttribute, unlike the string members. Their
        /// null handling comes from Nullable&lt;T&gt; itself rather than from a string null check.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s16
        {
            get
            {
                return this._s16;
            }
            set
            {
                this.ReportPropertyChanging("s16");
                // The overload for a nullable value type returns the value as given, so both null
                // and any DateTime are stored unchanged.
                this._s16 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s16");
            }
        }
        private Nullable<global::System.DateTime> _s16;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s17
        {
            get
            {
                return this._s17;
            }
            set
            {
                this.ReportPropertyChanging("s17");
                this._s17 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s17");
            }
        }
        private Nullable<global::System.DateTime> _s17;
    
        /// <summary>
        /// i5 is a nullable Int64, so it accepts null as well as the full 64-bit range.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> i5
        {
            get
            {
                return this._i5;
            }
            set
            {
                this.ReportPropertyChanging("i5");
                this._i5 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i5");
            }
        }
        private Nullable<global::System.Int64> _i5;
    
        /// <summary>
        /// IsNullable=false in the model makes this member required, while
        /// XmlElementAttribute(IsNullable=true) only affects how XmlSerializer writes it. The
        /// setter still refuses null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s29
        {
            get
            {
                return this._s29;
            }
            set
            {
                this.ReportPropertyChanging("s29");
                // With false as the second argument, SetValidValue throws a ConstraintException on
                // null. This happens after ReportPropertyChanging has already run, so a rejected
                // null leaves _s29 as it was and no ReportPropertyChanged is sent.
                this._s29 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("s29");
            }
        }
        private global::System.String _s29;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s30
        {
            get
            {
                return this._s30;
            }
            set
            {
                this.ReportPropertyChanging("s30");
                // The same required-string rule as s29 applies. s30 = "" is stored, but s30 = null
                // throws before the field is touched.
                this._s30 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("s30");
            }
        }
        private global::System.String _s30;
    
        /// <summary>
        /// s36 is a nullable Int16, so values outside -32768 to 32767 cannot reach the setter at
        /// all.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> s36
        {
            get
            {
                return this._s36;
            }
            set
            {
                this.ReportPropertyChanging("s36");
                this._s36 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s36");
            }
        }
        private Nullable<global::System.Int16> _s36;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s31
        {
            get
            {
                return this._s31;
            }
            set
            {
                // The tracker sees each write as a change, even when the new value equals the old
                // one, because there is no equality guard here.
                this.ReportPropertyChanging("s31");
                this._s31 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s31");
            }
        }
        private Nullable<global::System.DateTime> _s31;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s32
        {
            get
            {
                return this._s32;
            }
            set
            {
                this.ReportPropertyChanging("s32");
                this._s32 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s32");
            }
        }
        private Nullable<global::System.DateTime> _s32;
    
        /// <summary>
        /// s33 is an optional string with the same XML nil handling as s12.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s33
        {
            get
            {
                return this._s33;
            }
            set
            {
                this.ReportPropertyChanging("s33");
                this._s33 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s33");
            }
        }
        private global::System.String _s33;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> s34
        {
            get
            {
                return this._s34;
            }
            set
            {
                this.ReportPropertyChanging("s34");
                // Nullable Int16 values pass straight through SetValidValue, and null is kept as
                // null.
                this._s34 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s34");
            }
        }
        private Nullable<global::System.Int16> _s34;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> s35
        {
            get
            {
                return this._s35;
            }
            set
            {
                this.ReportPropertyChanging("s35");
                this._s35 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s35");
            }
        }
        private Nullable<global::System.Int16> _s35;
    
        /// <summary>
        /// s8, s11, s19 to s22, s1 to s3 and s7 share this optional-string pattern: model-nullable,
        /// written as xsi:nil when null, with SetValidValue called with true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s8
        {
            get
            {
                return this._s8;
            }
            set
            {
                this.ReportPropertyChanging("s8");
                this._s8 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s8");
            }
        }
        private global::System.String _s8;
    
        /// <summary>
        /// s9 and s10 are optional DateTime values, as are s16, s17, s31, s32, s28 and s4 to s6.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s9
        {
            get
            {
                return this._s9;
            }
            set
            {
                this.ReportPropertyChanging("s9");
                this._s9 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s9");
            }
        }
        private Nullable<global::System.DateTime> _s9;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s10
        {
            get
            {
                return this._s10;
            }
            set
            {
                this.ReportPropertyChanging("s10");
                this._s10 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s10");
            }
        }
        private Nullable<global::System.DateTime> _s10;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s11
        {
            get
            {
                return this._s11;
            }
            set
            {
                this.ReportPropertyChanging("s11");
                this._s11 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s11");
            }
        }
        private global::System.String _s11;
    
        /// <summary>
        /// s18 is non-nullable in the model and is a factory parameter. An instance built with new
        /// instead of the factory holds 0 here until it is set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 s18
        {
            get
            {
                return this._s18;
            }
            set
            {
                this.ReportPropertyChanging("s18");
                // For a plain value type SetValidValue returns the value as given, because a
                // non-nullable Int16 cannot be null. The range check is the type itself.
                this._s18 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s18");
            }
        }
        private global::System.Int16 _s18;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s19
        {
            get
            {
                return this._s19;
            }
            set
            {
                this.ReportPropertyChanging("s19");
                this._s19 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s19");
            }
        }
        private global::System.String _s19;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s20
        {
            get
            {
                return this._s20;
            }
            set
            {
                this.ReportPropertyChanging("s20");
                this._s20 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s20");
            }
        }
        private global::System.String _s20;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s21
        {
            get
            {
                return this._s21;
            }
            set
            {
                this.ReportPropertyChanging("s21");
                this._s21 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s21");
            }
        }
        private global::System.String _s21;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s22
        {
            get
            {
                return this._s22;
            }
            set
            {
                this.ReportPropertyChanging("s22");
                this._s22 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s22");
            }
        }
        private global::System.String _s22;
    
        /// <summary>
        /// s23 is a required Int32 and defaults to 0 on an instance built without the factory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 s23
        {
            get
            {
                return this._s23;
            }
            set
            {
                this.ReportPropertyChanging("s23");
                this._s23 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s23");
            }
        }
        private global::System.Int32 _s23;
    
        /// <summary>
        /// s24 is a required DateTime. Without the factory it holds DateTime.MinValue until
        /// assigned, and that value is stored like any other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime s24
        {
            get
            {
                return this._s24;
            }
            set
            {
                this.ReportPropertyChanging("s24");
                this._s24 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s24");
            }
        }
        private global::System.DateTime _s24;
    
        /// <summary>
        /// s25 is a nullable Int64, unlike the required Int64 i4.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> s25
        {
            get
            {
                return this._s25;
            }
            set
            {
                this.ReportPropertyChanging("s25");
                this._s25 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s25");
            }
        }
        private Nullable<global::System.Int64> _s25;
    
        /// <summary>
        /// s26 and s27 are required Booleans and default to false when not set through the factory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean s26
        {
            get
            {
                return this._s26;
            }
            set
            {
                this.ReportPropertyChanging("s26");
                this._s26 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s26");
            }
        }
        private global::System.Boolean _s26;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean s27
        {
            get
            {
                return this._s27;
            }
            set
            {
                this.ReportPropertyChanging("s27");
                this._s27 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s27");
            }
        }
        private global::System.Boolean _s27;
    
        /// <summary>
        /// s28 follows the optional DateTime pattern, and null is stored unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s28
        {
            get
            {
                return this._s28;
            }
            set
            {
                this.ReportPropertyChanging("s28");
                this._s28 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s28");
            }
        }
        private Nullable<global::System.DateTime> _s28;
    
        /// <summary>
        /// s1 is an optional string. Setting it to an empty string stores the empty string, not
        /// null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s1
        {
            get
            {
                return this._s1;
            }
            set
            {
                this.ReportPropertyChanging("s1");
                this._s1 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s1");
            }
        }
        private global::System.String _s1;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s2
        {
            get
            {
                return this._s2;
            }
            set
            {
                this.ReportPropertyChanging("s2");
                this._s2 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s2");
            }
        }
        private global::System.String _s2;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s3
        {
            get
            {
                return this._s3;
            }
            set
            {
                this.ReportPropertyChanging("s3");
                this._s3 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s3");
            }
        }
        private global::System.String _s3;
    
        /// <summary>
        /// s4, s5 and s6 are optional DateTime values with no XML attribute, so they serialize by
        /// their Nullable&lt;DateTime&gt; type alone.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s4
        {
            get
            {
                return this._s4;
            }
            set
            {
                this.ReportPropertyChanging("s4");
                this._s4 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s4");
            }
        }
        private Nullable<global::System.DateTime> _s4;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s5
        {
            get
            {
                return this._s5;
            }
            set
            {
                this.ReportPropertyChanging("s5");
                this._s5 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s5");
            }
        }
        private Nullable<global::System.DateTime> _s5;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s6
        {
            get
            {
                return this._s6;
            }
            set
            {
                this.ReportPropertyChanging("s6");
                this._s6 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s6");
            }
        }
        private Nullable<global::System.DateTime> _s6;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [XmlElementAttribute(IsNullable=true)]
        public global::System.String s7
        {
            get
            {
                return this._s7;
            }
            set
            {
                this.ReportPropertyChanging("s7");
                this._s7 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s7");
            }
        }
        private global::System.String _s7;
    
        /// <summary>
        /// i2 is a nullable Int32, while i1 is the required Int32 and i3 the other nullable one.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> i2
        {
            get
            {
                return this._i2;
            }
            set
            {
                this.ReportPropertyChanging("i2");
                this._i2 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i2");
            }
        }
        private Nullable<global::System.Int32> _i2;
    
        /// <summary>
        /// i4 is a required Int64 supplied by the factory, and it defaults to 0 otherwise.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 i4
        {
            get
            {
                return this._i4;
            }
            set
            {
                this.ReportPropertyChanging("i4");
                this._i4 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i4");
            }
        }
        private global::System.Int64 _i4;
    
        /// <summary>
        /// i1 is a required Int32 supplied by the factory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 i1
        {
            get
            {
                return this._i1;
            }
            set
            {
                this.ReportPropertyChanging("i1");
                this._i1 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i1");
            }
        }
        private global::System.Int32 _i1;
    
        /// <summary>
        /// i3 accepts null as well as any Int32 value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> i3
        {
            get
            {
                return this._i3;
            }
            set
            {
                this.ReportPropertyChanging("i3");
                this._i3 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i3");
            }
        }
        private Nullable<global::System.Int32> _i3;
        
        /// <summary>
        /// g1 is the only member with EntityKeyProperty=true, so it alone identifies an instance to
        /// the object context. XmlIgnore leaves it out of XmlSerializer output, but DataMember
        /// keeps it in DataContractSerializer output.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [XmlIgnore()]
        public global::System.Guid g1
        {
            get
            {
                return this._g1;
            }
            set
            {
                // The equality check means assigning the current value sends no change reports.
                // For an entity attached to a context in any state other than Added, the Entity
                // Framework raises an error when a key member reports a change. The guard lets
                // writes of the same Guid pass quietly, and only a real change reaches
                // ReportPropertyChanging.
                if (this._g1 != value)
                {
                    this.ReportPropertyChanging("g1");
                    this._g1 = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("g1");
                }
            }
        }
        /// <summary>
        /// The backing field is written only by the guarded g1 setter.
        /// </summary>
        private global::System.Guid _g1;

        #endregion

    }
}
