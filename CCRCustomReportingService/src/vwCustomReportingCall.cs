/*
 * Defines an Entity Framework entity for the CCRModel type vwCustomReportingCall, which also
 * serves as a report row sent out through XML or SOAP serialization. Its mapped scalar properties
 * come from the store, and every write to them passes through ReportPropertyChanging,
 * StructuralObject.SetValidValue and ReportPropertyChanged so an object context can track it. A
 * much larger set of plain auto-properties holds report figures the mapping never reads or writes.
 * The Assign methods fill these: counts are copied as they are, and second totals become
 * culture-formatted strings through TimespanFormatter. Queue results and agent results go to
 * separate property sets, so one row can carry both. The factory method fills every non-nullable
 * mapped property, and a hiding EntityKey property keeps the key object out of XML and SOAP
 * output.
 */
namespace CCRCustomReportingService
{
    using System;
    using System.Data;
    using System.Data.EntityClient;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// The EdmEntityType attribute ties this class to the vwCustomReportingCall type in the
    /// CCRModel namespace, so queries on that set materialize instances of it. DataContract with
    /// IsReference=true makes DataContractSerializer write object ids and references instead of
    /// copying shared instances, and only members marked DataMember take part in that format.
    /// XmlSerializer, which SOAP web services use, instead picks up every public read/write
    /// property that is not marked XmlIgnore, including the unmapped report fields further down.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="vwCustomReportingCall")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class vwCustomReportingCall : EntityObject, ICustomReportingCall, ICustomReportingQueue, ICustomReportingAgent
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new vwCustomReportingCall object.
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
        /// <param name="s83">Initial value of the s83 property.</param>
        /// <param name="s84">Initial value of the s84 property.</param>
        /// <param name="s85">Initial value of the s85 property.</param>
        /// <param name="s86">Initial value of the s86 property.</param>
        /// <param name="s87">Initial value of the s87 property.</param>
        /// <param name="s88">Initial value of the s88 property.</param>
        /// <param name="s89">Initial value of the s89 property.</param>
        /// <param name="s90">Initial value of the s90 property.</param>
        /// <param name="s91">Initial value of the s91 property.</param>
        /// <param name="s93">Initial value of the s93 property.</param>
        /// <param name="s79">Initial value of the s79 property.</param>
        /// <param name="g1">Initial value of the g1 property.</param>
        public static vwCustomReportingCall CreatevwCustomReportingCall(global::System.Int16 s18, global::System.Int32 s23, global::System.DateTime s24, global::System.Boolean s26, global::System.Boolean s27, global::System.String s2, global::System.DateTime s5, global::System.Int64 i4, global::System.Int32 i1, global::System.Boolean s83, global::System.Boolean s84, global::System.Boolean s85, global::System.Boolean s86, global::System.Boolean s87, global::System.Boolean s88, global::System.Boolean s89, global::System.Boolean s90, global::System.Boolean s91, global::System.Int32 s93, global::System.Int32 s79, global::System.Guid g1)
        {
            // The parameters are exactly the mapped properties whose EdmScalarProperty says
            // IsNullable=false, g1 included. Nullable columns stay null and the unmapped report
            // fields keep their defaults (null strings, zero numbers). Each assignment goes
            // through the property setter, so the same validation and change notifications run as
            // for any later write.
            vwCustomReportingCall vwCustomReportingCall = new vwCustomReportingCall();
            vwCustomReportingCall.s18 = s18;
            vwCustomReportingCall.s23 = s23;
            vwCustomReportingCall.s24 = s24;
            vwCustomReportingCall.s26 = s26;
            vwCustomReportingCall.s27 = s27;
            // s2 is the only string whose setter passes false to SetValidValue, so a null argument
            // throws ConstraintException here and the factory never returns a half-filled object.
            vwCustomReportingCall.s2 = s2;
            vwCustomReportingCall.s5 = s5;
            // i4 is an Int64 and i1 an Int32; the parameter types match the properties exactly, so
            // no widening or truncation happens on the way in.
            vwCustomReportingCall.i4 = i4;
            vwCustomReportingCall.i1 = i1;
            vwCustomReportingCall.s83 = s83;
            vwCustomReportingCall.s84 = s84;
            vwCustomReportingCall.s85 = s85;
            vwCustomReportingCall.s86 = s86;
            vwCustomReportingCall.s87 = s87;
            vwCustomReportingCall.s88 = s88;
            vwCustomReportingCall.s89 = s89;
            vwCustomReportingCall.s90 = s90;
            vwCustomReportingCall.s91 = s91;
            vwCustomReportingCall.s93 = s93;
            vwCustomReportingCall.s79 = s79;
            // A new instance starts with _g1 equal to Guid.Empty, so passing Guid.Empty here is
            // skipped by the equality guard in the g1 setter and raises no notifications; the
            // stored value is the same either way.
            vwCustomReportingCall.g1 = g1;
            // The object is returned detached; nothing in this method adds it to a context, so no
            // change tracking happens until a caller attaches it.
            return vwCustomReportingCall;
        }

        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s12
        {
            // Getters of the mapped properties return the backing field directly; reading never
            // touches the change tracker.
            get
            {
                return _s12;
            }
            set
            {
                // ReportPropertyChanging must come before the field is overwritten: on an attached
                // entity this is the point where the tracker can record the original value. The
                // string must match the mapped property name exactly, because the tracker looks
                // the member up by that name.
                this.ReportPropertyChanging("s12");
                // The second argument true lets SetValidValue accept null and return the string as
                // it is, matching IsNullable=true in the mapping attribute above.
                _s12 = StructuralObject.SetValidValue(value, true);
                // ReportPropertyChanged completes the pair and raises PropertyChanged for
                // bindings. Unlike g1, this setter has no equality check, so assigning the current
                // value still reports a change.
                this.ReportPropertyChanged("s12");
            }
        }
        /// <summary>
        /// Backing field for s12. Writing to it directly skips both notifications, so the tracker
        /// would not notice the change; go through the property instead.
        /// </summary>
        private global::System.String _s12;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s13
        {
            // s13 follows the same pattern as s12: a nullable mapped string, left out of the
            // factory and written to XML as a nil element when it is null.
            get
            {
                return _s13;
            }
            set
            {
                this.ReportPropertyChanging("s13");
                _s13 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s13");
            }
        }
        private global::System.String _s13;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s14
        {
            // Like s12 and s13, s14 has XmlElement(IsNullable = true), so XmlSerializer writes a
            // null value as an element marked xsi:nil instead of leaving the element out.
            get
            {
                return _s14;
            }
            set
            {
                this.ReportPropertyChanging("s14");
                _s14 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s14");
            }
        }
        private global::System.String _s14;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s15
        {
            get
            {
                return _s15;
            }
            // s15 is another optional mapped string; any value, null included, is stored unchanged
            // after the changing notification.
            set
            {
                this.ReportPropertyChanging("s15");
                _s15 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s15");
            }
        }
        private global::System.String _s15;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s16
        {
            // s16 is a Nullable DateTime with no XmlElement attribute; the one-argument
            // SetValidValue overload for value types passes the value through, so null and any
            // date are stored as given.
            get
            {
                return _s16;
            }
            set
            {
                this.ReportPropertyChanging("s16");
                _s16 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s16");
            }
        }
        private Nullable<global::System.DateTime> _s16;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s17
        {
            // s17 is an optional Nullable DateTime like s16 and is not required by the factory.
            get
            {
                return _s17;
            }
            set
            {
                this.ReportPropertyChanging("s17");
                _s17 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s17");
            }
        }
        private Nullable<global::System.DateTime> _s17;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s8
        {
            get
            {
                return _s8;
            }
            // s8 is an optional mapped string with the same null-permitting setter as s12.
            set
            {
                this.ReportPropertyChanging("s8");
                _s8 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s8");
            }
        }
        private global::System.String _s8;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s9
        {
            // s9 and s10 are both optional Nullable DateTime columns; a freshly created object
            // holds null in each until the store or a caller fills them.
            get
            {
                return _s9;
            }
            set
            {
                this.ReportPropertyChanging("s9");
                _s9 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s9");
            }
        }
        private Nullable<global::System.DateTime> _s9;

        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("s10");
                _s10 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s10");
            }
        }
        private Nullable<global::System.DateTime> _s10;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s11
        {
            // s11 is an optional string; assigning null raises both notifications like any other
            // value.
            get
            {
                return _s11;
            }
            set
            {
                this.ReportPropertyChanging("s11");
                _s11 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s11");
            }
        }
        private global::System.String _s11;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 s18
        {
            // s18 is a non-nullable Int16 and a factory parameter. An object built with plain new
            // instead of the factory holds 0 until it is set.
            get
            {
                return _s18;
            }
            set
            {
                this.ReportPropertyChanging("s18");
                _s18 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s18");
            }
        }
        private global::System.Int16 _s18;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s19
        {
            // s19 through s22 are optional strings that the factory leaves null.
            get
            {
                return _s19;
            }
            set
            {
                this.ReportPropertyChanging("s19");
                _s19 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s19");
            }
        }
        private global::System.String _s19;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s20
        {
            get
            {
                return _s20;
            }
            set
            {
                this.ReportPropertyChanging("s20");
                _s20 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s20");
            }
        }
        private global::System.String _s20;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s21
        {
            get
            {
                return _s21;
            }
            set
            {
                this.ReportPropertyChanging("s21");
                _s21 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s21");
            }
        }
        private global::System.String _s21;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s22
        {
            get
            {
                return _s22;
            }
            set
            {
                this.ReportPropertyChanging("s22");
                _s22 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s22");
            }
        }
        private global::System.String _s22;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s23
        {
            // s23 is a required Int32 and a factory parameter; the default without the factory is
            // 0.
            get
            {
                return _s23;
            }
            set
            {
                this.ReportPropertyChanging("s23");
                _s23 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s23");
            }
        }
        private global::System.Int32 _s23;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime s24
        {
            // s24 is a required DateTime. The factory sets it; without the factory it keeps
            // default(DateTime), which is DateTime.MinValue.
            get
            {
                return _s24;
            }
            set
            {
                this.ReportPropertyChanging("s24");
                _s24 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s24");
            }
        }
        private global::System.DateTime _s24;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> s25
        {
            // s25 is the only Nullable Int64 among the mapped properties; null and any long value
            // pass through unchanged.
            get
            {
                return _s25;
            }
            set
            {
                this.ReportPropertyChanging("s25");
                _s25 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s25");
            }
        }
        private Nullable<global::System.Int64> _s25;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s26
        {
            // s26 and s27 are required booleans set by the factory; without it both default to
            // false.
            get
            {
                return _s26;
            }
            set
            {
                this.ReportPropertyChanging("s26");
                _s26 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s26");
            }
        }
        private global::System.Boolean _s26;

        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("s27");
                _s27 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s27");
            }
        }
        private global::System.Boolean _s27;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s28
        {
            // s28 is an optional Nullable DateTime, not part of the factory.
            get
            {
                return _s28;
            }
            set
            {
                this.ReportPropertyChanging("s28");
                _s28 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s28");
            }
        }
        private Nullable<global::System.DateTime> _s28;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s1
        {
            // s1 is an optional string; its counterpart s2 below is the one string the mapping
            // marks as required.
            get
            {
                return _s1;
            }
            set
            {
                this.ReportPropertyChanging("s1");
                _s1 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s1");
            }
        }
        private global::System.String _s1;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s2
        {
            // The mapping marks s2 IsNullable=false, yet its XmlElement attribute still says
            // IsNullable = true; the XML attribute only governs how a null would be written, while
            // the setter below decides what may be stored.
            get
            {
                return _s2;
            }
            set
            {
                this.ReportPropertyChanging("s2");
                // Passing false makes SetValidValue throw ConstraintException for null, and
                // because ReportPropertyChanging has already run, a changing notification has gone
                // out even though _s2 keeps its old value.
                _s2 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("s2");
            }
        }
        private global::System.String _s2;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s3
        {
            // s3 is an optional string with the usual null-permitting setter.
            get
            {
                return _s3;
            }
            set
            {
                this.ReportPropertyChanging("s3");
                _s3 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s3");
            }
        }
        private global::System.String _s3;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s4
        {
            // s4 is an optional Nullable DateTime; s5 below is its required counterpart and is set
            // by the factory.
            get
            {
                return _s4;
            }
            set
            {
                this.ReportPropertyChanging("s4");
                _s4 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s4");
            }
        }
        private Nullable<global::System.DateTime> _s4;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime s5
        {
            // s5 is a required DateTime and a factory parameter, defaulting to DateTime.MinValue
            // if the factory is not used.
            get
            {
                return _s5;
            }
            set
            {
                this.ReportPropertyChanging("s5");
                _s5 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s5");
            }
        }
        private global::System.DateTime _s5;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s6
        {
            // s6 is an optional Nullable DateTime.
            get
            {
                return _s6;
            }
            set
            {
                this.ReportPropertyChanging("s6");
                _s6 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s6");
            }
        }
        private Nullable<global::System.DateTime> _s6;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s7
        {
            // s7 is an optional string.
            get
            {
                return _s7;
            }
            set
            {
                this.ReportPropertyChanging("s7");
                _s7 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s7");
            }
        }
        private global::System.String _s7;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> i2
        {
            // i2 is a Nullable Int32; unlike i1 and i4 it is not a factory parameter.
            get
            {
                return _i2;
            }
            set
            {
                this.ReportPropertyChanging("i2");
                _i2 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i2");
            }
        }
        private Nullable<global::System.Int32> _i2;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 i4
        {
            // i4 is a required Int64 set by the factory.
            get
            {
                return _i4;
            }
            set
            {
                this.ReportPropertyChanging("i4");
                _i4 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i4");
            }
        }
        private global::System.Int64 _i4;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 i1
        {
            // i1 is a required Int32 set by the factory.
            get
            {
                return _i1;
            }
            set
            {
                this.ReportPropertyChanging("i1");
                _i1 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i1");
            }
        }
        private global::System.Int32 _i1;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> i3
        {
            // i3 is an optional Nullable Int32.
            get
            {
                return _i3;
            }
            set
            {
                this.ReportPropertyChanging("i3");
                _i3 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i3");
            }
        }
        private Nullable<global::System.Int32> _i3;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s80
        {
            // s80 is an optional Nullable DateTime and s81 an optional string; neither is in the
            // factory.
            get
            {
                return _s80;
            }
            set
            {
                this.ReportPropertyChanging("s80");
                _s80 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s80");
            }
        }
        private Nullable<global::System.DateTime> _s80;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s81
        {
            get
            {
                return _s81;
            }
            set
            {
                this.ReportPropertyChanging("s81");
                _s81 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s81");
            }
        }
        private global::System.String _s81;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> s82
        {
            // s82 is a Nullable Int16, the optional counterpart in type to the required s18.
            get
            {
                return _s82;
            }
            set
            {
                this.ReportPropertyChanging("s82");
                _s82 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s82");
            }
        }
        private Nullable<global::System.Int16> _s82;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s83
        {
            // s83 through s91 are nine required booleans, all factory parameters, each defaulting
            // to false when the object is created without the factory.
            get
            {
                return _s83;
            }
            set
            {
                this.ReportPropertyChanging("s83");
                _s83 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s83");
            }
        }
        private global::System.Boolean _s83;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s84
        {
            get
            {
                return _s84;
            }
            set
            {
                this.ReportPropertyChanging("s84");
                _s84 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s84");
            }
        }
        private global::System.Boolean _s84;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s85
        {
            get
            {
                return _s85;
            }
            set
            {
                this.ReportPropertyChanging("s85");
                _s85 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s85");
            }
        }
        private global::System.Boolean _s85;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s86
        {
            get
            {
                return _s86;
            }
            set
            {
                this.ReportPropertyChanging("s86");
                _s86 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s86");
            }
        }
        private global::System.Boolean _s86;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s87
        {
            get
            {
                return _s87;
            }
            set
            {
                this.ReportPropertyChanging("s87");
                _s87 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s87");
            }
        }
        private global::System.Boolean _s87;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s88
        {
            get
            {
                return _s88;
            }
            set
            {
                this.ReportPropertyChanging("s88");
                _s88 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s88");
            }
        }
        private global::System.Boolean _s88;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s89
        {
            get
            {
                return _s89;
            }
            set
            {
                this.ReportPropertyChanging("s89");
                _s89 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s89");
            }
        }
        private global::System.Boolean _s89;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s90
        {
            get
            {
                return _s90;
            }
            set
            {
                this.ReportPropertyChanging("s90");
                _s90 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s90");
            }
        }
        private global::System.Boolean _s90;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean s91
        {
            get
            {
                return _s91;
            }
            set
            {
                this.ReportPropertyChanging("s91");
                _s91 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s91");
            }
        }
        private global::System.Boolean _s91;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> s92
        {
            // s92 is an optional Nullable Int32, while s93 below is a required Int32 passed to the
            // factory.
            get
            {
                return _s92;
            }
            set
            {
                this.ReportPropertyChanging("s92");
                _s92 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s92");
            }
        }
        private Nullable<global::System.Int32> _s92;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s93
        {
            // s93 is required and set by the factory; the default without it is 0.
            get
            {
                return _s93;
            }
            set
            {
                this.ReportPropertyChanging("s93");
                _s93 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s93");
            }
        }
        private global::System.Int32 _s93;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> s94
        {
            // s94 through s99 are six optional Nullable Int32 columns, each storing null or its
            // value as given.
            get
            {
                return _s94;
            }
            set
            {
                this.ReportPropertyChanging("s94");
                _s94 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s94");
            }
        }
        private Nullable<global::System.Int32> _s94;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> s95
        {
            get
            {
                return _s95;
            }
            set
            {
                this.ReportPropertyChanging("s95");
                _s95 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s95");
            }
        }
        private Nullable<global::System.Int32> _s95;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> s96
        {
            get
            {
                return _s96;
            }
            set
            {
                this.ReportPropertyChanging("s96");
                _s96 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s96");
            }
        }
        private Nullable<global::System.Int32> _s96;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> s97
        {
            get
            {
                return _s97;
            }
            set
            {
                this.ReportPropertyChanging("s97");
                _s97 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s97");
            }
        }
        private Nullable<global::System.Int32> _s97;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> s98
        {
            get
            {
                return _s98;
            }
            set
            {
                this.ReportPropertyChanging("s98");
                _s98 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s98");
            }
        }
        private Nullable<global::System.Int32> _s98;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> s99
        {
            get
            {
                return _s99;
            }
            set
            {
                this.ReportPropertyChanging("s99");
                _s99 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s99");
            }
        }
        private Nullable<global::System.Int32> _s99;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 s79
        {
            // s79 is a required Int32 and the last value parameter of the factory before the key
            // g1.
            get
            {
                return _s79;
            }
            set
            {
                this.ReportPropertyChanging("s79");
                _s79 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s79");
            }
        }
        private global::System.Int32 _s79;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> i30
        {
            // i30 and i31 are optional Nullable Int32 columns.
            get
            {
                return _i30;
            }
            set
            {
                this.ReportPropertyChanging("i30");
                _i30 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i30");
            }
        }
        private Nullable<global::System.Int32> _i30;

        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("i31");
                _i31 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i31");
            }
        }
        private Nullable<global::System.Int32> _i31;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Guid g1
        {
            // g1 is the only property marked EntityKeyProperty=true, so it is the entity's
            // identity in the context. XmlIgnore keeps it out of XML and SOAP output, while
            // DataMember still includes it for DataContractSerializer.
            get
            {
                return _g1;
            }
            set
            {
                // The change tracker refuses a change to a key member of an entity it already
                // tracks, so this guard lets code assign the current key again without raising any
                // notifications. A different value still goes through the full changing and
                // changed sequence.
                if (_g1 != value)
                {
                    this.ReportPropertyChanging("g1");
                    _g1 = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("g1");
                }
            }
        }
        private global::System.Guid _g1;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s74
        {
            // s74 and s75 are optional strings; the first of them follows g1 in this class but is
            // ordinary data, not part of the key.
            get
            {
                return _s74;
            }
            set
            {
                this.ReportPropertyChanging("s74");
                _s74 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s74");
            }
        }
        private global::System.String _s74;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String s75
        {
            get
            {
                return _s75;
            }
            set
            {
                this.ReportPropertyChanging("s75");
                _s75 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s75");
            }
        }
        private global::System.String _s75;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> s76
        {
            // s76 is an optional Nullable Int32 and s77 an optional Nullable DateTime, the last
            // mapped properties.
            get
            {
                return _s76;
            }
            set
            {
                this.ReportPropertyChanging("s76");
                _s76 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s76");
            }
        }
        private Nullable<global::System.Int32> _s76;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s77
        {
            get
            {
                return _s77;
            }
            set
            {
                this.ReportPropertyChanging("s77");
                _s77 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s77");
            }
        }
        private Nullable<global::System.DateTime> _s77;

        #endregion

        /// <summary>
        /// From here on the properties carry no EdmScalarProperty or DataMember attribute. Entity
        /// Framework therefore never fills or saves them, DataContractSerializer skips them, and
        /// only XmlSerializer sees them. Nothing in this class sets the d-prefixed strings, so they
        /// stay null unless code elsewhere assigns them, and with IsNullable = true a null is
        /// written as a nil element.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public System.String d2 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String d4 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String d52 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String d20 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String d21 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String d22 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String d23 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String d24 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String d25 { get; set; }

        /// <summary>
        /// d30 and d31 are Int64 values with no XML attribute; a value type is always written, so a
        /// never-set value appears as 0 and not as a missing element.
        /// </summary>
        public Int64 d30 { get; set; }

        public Int64 d31 { get; set; }

        /// <summary>
        /// c70 through c79 and c92 are plain nullable-in-XML strings that no method in this class
        /// assigns.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public System.String c70 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String c71 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String c72 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String c73 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String c75 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String c76 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String c78 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String c79 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String c92 { get; set; }

        /// <summary>
        /// d54 through d62 follow the same pattern: unmapped strings, written as nil elements while
        /// null.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public global::System.String d54 { get; set; }

        [XmlElement(IsNullable = true)]
        public global::System.String d55 { get; set; }

        [XmlElement(IsNullable = true)]
        public global::System.String d56 { get; set; }

        [XmlElement(IsNullable = true)]
        public global::System.String d57 { get; set; }

        [XmlElement(IsNullable = true)]
        public global::System.String d62 { get; set; }

        [XmlElement(IsNullable = true)]
        public global::System.String d60 { get; set; }

        [XmlElement(IsNullable = true)]
        public global::System.String d61 { get; set; }

        /// <summary>
        /// c2 through c10, c94 and c95 receive the queue basic counts from
        /// AssignQueueBasicStatistics; until that method runs, each reads 0.
        /// </summary>
        public Int64 c2 { get; set; }

        public Int64 c3 { get; set; }

        public Int64 c4 { get; set; }

        public Int64 c5 { get; set; }

        public Int64 c6 { get; set; }

        public Int64 c7 { get; set; }

        public Int64 c8 { get; set; }

        public Int64 c9 { get; set; }

        public Int64 c10 { get; set; }

        public Int64 c94 { get; set; }

        public Int64 c95 { get; set; }

        /// <summary>
        /// c11 through c17, c96 and c97 receive the agent basic counts from
        /// AssignAgentBasicStatistics, kept apart from the queue set so one object can carry both.
        /// </summary>
        public Int64 c11 { get; set; }

        public Int64 c12 { get; set; }

        public Int64 c13 { get; set; }

        public Int64 c14 { get; set; }

        public Int64 c15 { get; set; }

        public Int64 c16 { get; set; }

        public Int64 c17 { get; set; }

        /// <summary>
        /// c18 and c19 hold the agent overflow-answered and overflow-lost counts but are XmlIgnore,
        /// so they never appear in XML output, whereas the queue counterparts c9 and c10 do.
        /// </summary>
        [XmlIgnore]
        public Int64 c18 { get; set; }

        [XmlIgnore]
        public Int64 c19 { get; set; }

        public Int64 c96 { get; set; }

        public Int64 c97 { get; set; }

        /// <summary>
        /// c29 through c38 hold the queue time totals as formatted strings written by
        /// AssignQueueTimeStatistics; they stay null, and so show as nil elements, until that
        /// method runs.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string c29 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c30 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c31 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c32 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c33 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c34 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c35 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c36 { get; set; }

        /// <summary>
        /// c39 through c48 hold the agent time totals as formatted strings from
        /// AssignAgentTimeStatistics, in the same order as the queue strings c29 through c38.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string c37 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c38 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c39 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c40 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c41 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c42 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c43 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c44 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c45 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c46 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c47 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c48 { get; set; }

        /// <summary>
        /// c61 and c62 hold the queue counts within the answer and lost thresholds from
        /// AssignQueueThresholdDependantStatistics.
        /// </summary>
        public Int64 c61 { get; set; }

        public Int64 c62 { get; set; }

        /// <summary>
        /// c84 and c85 are filled by the queue threshold method but are XmlIgnore, so they stay in
        /// memory for code working with this object without being serialized.
        /// </summary>
        [XmlIgnore]
        public Int64 c84 { get; set; }

        [XmlIgnore]
        public Int64 c85 { get; set; }

        /// <summary>
        /// c86 keeps the average answer time as a raw double of seconds, unlike c87 just below,
        /// which stores a formatted string.
        /// </summary>
        public double c86 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c87 { get; set; }

        /// <summary>
        /// c63 is the agent count within the answer threshold; the agent method fills no
        /// lost-threshold or abandon-time value.
        /// </summary>
        public Int64 c63 { get; set; }

        /// <summary>
        /// c80 and c81 are the agent counterparts of c84 and c85 and are likewise excluded from
        /// XML.
        /// </summary>
        [XmlIgnore]
        public Int64 c80 { get; set; }

        [XmlIgnore]
        public Int64 c81 { get; set; }

        /// <summary>
        /// c82 keeps the agent average answer time as raw seconds, like c86 for the queue.
        /// </summary>
        public double c82 { get; set; }

        /// <summary>
        /// c100 through c110 hold timecard values from AssignAgentTimecardStatistics. Having no
        /// XmlElement attribute, a null string here is left out of the XML entirely instead of
        /// being written as a nil element.
        /// </summary>
        public string c100 { get; set; }

        public string c101 { get; set; }

        public Int64 c102 { get; set; }

        public Int64 c103 { get; set; }

        public Int64 c104 { get; set; }

        public string c105 { get; set; }

        public string c106 { get; set; }

        public string c107 { get; set; }

        public string c108 { get; set; }

        public string c109 { get; set; }

        public string c110 { get; set; }

        /// <summary>
        /// c111 is a raw double and c112 through c116 are raw Int64 counts from the timecard
        /// statistics.
        /// </summary>
        public double c111 { get; set; }

        public Int64 c112 { get; set; }

        public Int64 c113 { get; set; }

        public Int64 c114 { get; set; }

        public Int64 c115 { get; set; }

        public Int64 c116 { get; set; }

        /// <summary>
        /// c134 through c140 hold the agent answer-interval buckets from
        /// AssignAgentIntervalStatistics, the last of them counting calls above the sixth interval.
        /// </summary>
        public Int64 c134 { get; set; }

        public Int64 c135 { get; set; }

        public Int64 c136 { get; set; }

        public Int64 c137 { get; set; }

        public Int64 c138 { get; set; }

        public Int64 c139 { get; set; }

        public Int64 c140 { get; set; }

        /// <summary>
        /// c141 through c147 hold the agent lost-interval buckets but are all XmlIgnore, so only
        /// the answer buckets of an agent reach the XML, while both sets of the queue do.
        /// </summary>
        [XmlIgnore]
        public Int64 c141 { get; set; }

        [XmlIgnore]
        public Int64 c142 { get; set; }

        [XmlIgnore]
        public Int64 c143 { get; set; }

        [XmlIgnore]
        public Int64 c144 { get; set; }

        [XmlIgnore]
        public Int64 c145 { get; set; }

        [XmlIgnore]
        public Int64 c146 { get; set; }

        [XmlIgnore]
        public Int64 c147 { get; set; }

        /// <summary>
        /// c148 through c161 hold the queue interval buckets from AssignQueueIntervalStatistics:
        /// seven answer buckets, then seven lost buckets, all serialized.
        /// </summary>
        public Int64 c148 { get; set; }

        public Int64 c149 { get; set; }

        public Int64 c150 { get; set; }

        public Int64 c151 { get; set; }

        public Int64 c152 { get; set; }

        public Int64 c153 { get; set; }

        public Int64 c154 { get; set; }

        public Int64 c155 { get; set; }

        public Int64 c156 { get; set; }

        public Int64 c157 { get; set; }

        public Int64 c158 { get; set; }

        public Int64 c159 { get; set; }

        public Int64 c160 { get; set; }

        public Int64 c161 { get; set; }

        /// <summary>
        /// c177 holds the agent outgoing call count from AssignAgentOutgoingStatistics.
        /// </summary>
        public Int64 c177 { get; set; }

        /// <summary>
        /// d40 through d43 and d65 are float values that no method here sets; as value types they
        /// appear in XML as 0 until assigned.
        /// </summary>
        public float d40 { get; set; }

        public float d41 { get; set; }

        public float d42 { get; set; }

        public float d43 { get; set; }

        public float d65 { get; set; }

        /// <summary>
        /// d50, d51 and d64 are unmapped strings written as nil elements while null; d63 between
        /// them is an int defaulting to 0.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public System.String d50 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String d51 { get; set; }

        public int d63 { get; set; }

        [XmlElement(IsNullable = true)]
        public System.String d64 { get; set; }

        /// <summary>
        /// o1 is internal and therefore outside XmlSerializer's reach anyway; XmlIgnore makes the
        /// exclusion explicit. It is neither mapped nor a data member.
        /// </summary>
        [XmlIgnore]
        internal int o1 { get; set; }

        /// <summary>
        /// L is a public bool with no attributes, so XmlSerializer always writes it, as false until
        /// set.
        /// </summary>
        public bool L { get; set; }

        /// <summary>
        /// Copies eleven queue counts straight across with no conversion. A null argument throws
        /// NullReferenceException at the first read, before any property has changed. These targets
        /// are unmapped auto-properties, so the writes raise no change notifications and are never
        /// saved to the store.
        /// </summary>
        public void AssignQueueBasicStatistics(Galdevia.CCR.CustomReporting.BusinessLogic.IBasicStatistics basicStatistics)
        {
            c2 = basicStatistics.CallsTotal;
            c3 = basicStatistics.CallsCustomer;
            c4 = basicStatistics.CallsPresented;
            c5 = basicStatistics.CallsAnswered;
            c6 = basicStatistics.CallsLost;
            c7 = basicStatistics.CallsRefused;
            c8 = basicStatistics.CallsRoutedToVoicemail;
            c9 = basicStatistics.CallsOverflowAnswered;
            c10 = basicStatistics.CallsOverflowLost;
            c94 = basicStatistics.CallsRoutedToOther;
            c95 = basicStatistics.CallsTransferred;
        }

        /// <summary>
        /// Each queue time total is given in seconds and turned into a TimeSpan before formatting;
        /// for example 90 becomes one minute thirty seconds, and TimespanFormatter then renders it
        /// for the given culture. A value beyond TimeSpan's range makes TimeSpan.FromSeconds throw
        /// OverflowException, and properties assigned before that point keep their new values.
        /// </summary>
        public void AssignQueueTimeStatistics(Galdevia.CCR.CustomReporting.BusinessLogic.ITimeStatistics timeStatistics, global::System.Globalization.CultureInfo culture)
        {
            c29 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.HuntGroupEnabledTimeSeconds), culture);
            c30 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.RingingTimeSeconds), culture);
            c31 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkInboundTimeSeconds), culture);
            c32 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkOutboundTimeSeconds), culture);
            c33 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkInternalTimeSeconds), culture);
            c34 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.BusyNotAvailableTimeSeconds), culture);
            c35 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.AfterCallWorkTimeSeconds), culture);
            c36 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.HoldTimeSeconds), culture);
            c37 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.OffHookTimeSeconds), culture);
            c38 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.NonQueueTimeSeconds), culture);
        }

        /// <summary>
        /// Fills the queue threshold results: two counts that are serialized, two counts that are
        /// XmlIgnore, the raw average answer time and the formatted average abandon time.
        /// </summary>
        public void AssignQueueThresholdDependantStatistics(Galdevia.CCR.CustomReporting.BusinessLogic.IThresholdDependantStatistics thresholdDependantStatistics, global::System.Globalization.CultureInfo culture)
        {
            c61 = thresholdDependantStatistics.CallsWithinAnswerThreshold;
            c62 = thresholdDependantStatistics.CallsWithinLostThreshold;
            c84 = thresholdDependantStatistics.CallsAnsweredByQueue;
            c85 = thresholdDependantStatistics.CallsOverflowAnswered;
            // The average answer time is stored as given, so 12.5 seconds stays 12.5, while the
            // abandon average on the next line goes through TimeSpan.FromSeconds and the
            // formatter.
            c86 = thresholdDependantStatistics.AverageAnswerTimeSeconds;
            c87 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(thresholdDependantStatistics.AverageAbandonTimeSeconds), culture);
        }

        /// <summary>
        /// Same mapping as AssignQueueBasicStatistics, but into the agent set c11 through c19, c96
        /// and c97, so calling both with different inputs leaves queue and agent figures side by
        /// side on one object.
        /// </summary>
        public void AssignAgentBasicStatistics(Galdevia.CCR.CustomReporting.BusinessLogic.IBasicStatistics basicStatistics)
        {
            c11 = basicStatistics.CallsTotal;
            c12 = basicStatistics.CallsCustomer;
            c13 = basicStatistics.CallsPresented;
            c14 = basicStatistics.CallsAnswered;
            c15 = basicStatistics.CallsLost;
            c16 = basicStatistics.CallsRefused;
            c17 = basicStatistics.CallsRoutedToVoicemail;
            // c18 and c19 receive the overflow counts even though they are XmlIgnore; they stay
            // readable in code but are not serialized.
            c18 = basicStatistics.CallsOverflowAnswered;
            c19 = basicStatistics.CallsOverflowLost;
            c96 = basicStatistics.CallsRoutedToOther;
            c97 = basicStatistics.CallsTransferred;
        }

        /// <summary>
        /// Agent counterpart of AssignQueueTimeStatistics: the same ten seconds values, in the same
        /// order, formatted into c39 through c48.
        /// </summary>
        public void AssignAgentTimeStatistics(Galdevia.CCR.CustomReporting.BusinessLogic.ITimeStatistics timeStatistics, global::System.Globalization.CultureInfo culture)
        {
            c39 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.HuntGroupEnabledTimeSeconds), culture);
            c40 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.RingingTimeSeconds), culture);
            c41 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkInboundTimeSeconds), culture);
            c42 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkOutboundTimeSeconds), culture);
            c43 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkInternalTimeSeconds), culture);
            c44 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.BusyNotAvailableTimeSeconds), culture);
            c45 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.AfterCallWorkTimeSeconds), culture);
            c46 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.HoldTimeSeconds), culture);
            c47 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.OffHookTimeSeconds), culture);
            c48 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.NonQueueTimeSeconds), culture);
        }

        /// <summary>
        /// Fills only four agent values: the count within the answer threshold, two XmlIgnore
        /// counts and the raw average answer time. The interface's lost-threshold and abandon-time
        /// values are not copied for agents.
        /// </summary>
        public void AssignAgentThresholdDependantStatistics(Galdevia.CCR.CustomReporting.BusinessLogic.IThresholdDependantStatistics thresholdDependantStatistics, global::System.Globalization.CultureInfo culture)
        {
            c63 = thresholdDependantStatistics.CallsWithinAnswerThreshold;
            c80 = thresholdDependantStatistics.CallsAnsweredByQueue;
            c81 = thresholdDependantStatistics.CallsOverflowAnswered;
            c82 = thresholdDependantStatistics.AverageAnswerTimeSeconds;
        }

        /// <summary>
        /// Durations in seconds become formatted strings, while counts, the answer-time average and
        /// the threshold figures are copied as numbers; both kinds go into c100 through c116 in
        /// source order.
        /// </summary>
        public void AssignAgentTimecardStatistics(Galdevia.CCR.CustomReporting.BusinessLogic.ITimecardStatistics timecardStatistics, global::System.Globalization.CultureInfo culture)
        {
            // Inbound and outbound durations are formatted, while the matching counts on the
            // following lines stay numeric, so a report can show, for example, a formatted talk
            // time next to an answered count of 3.
            c100 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.InboundDuration), culture);
            c101 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.OutboundDuration), culture);
            c102 = timecardStatistics.AnsweredCount;
            c103 = timecardStatistics.OutboundCount;
            c104 = timecardStatistics.RefusedCount;
            c105 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.ShiftDuration), culture);
            c106 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.LunchDuration), culture);
            c107 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.BreakDuration), culture);
            c108 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.InboundAverageDuration), culture);
            c109 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.OutboundAverageDuration), culture);
            c110 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.TotalAverageDuration), culture);
            // AnswerTimeAverage is copied unformatted into the double c111, unlike the three
            // average durations above, which become strings.
            c111 = timecardStatistics.AnswerTimeAverage;
            c112 = timecardStatistics.APFWithinThreshold;
            c113 = timecardStatistics.APFTotalCount;
            c114 = timecardStatistics.APFLostBeforeThreshold;
            c115 = timecardStatistics.AnsweredWithinThreshold;
            c116 = timecardStatistics.AnsweredExternalNonQueue;
        }

        /// <summary>
        /// Copies the fourteen agent interval buckets in order: seven answer buckets, then seven
        /// lost buckets. For example 3 calls in the first answer bucket and 1 above the sixth give
        /// c134 = 3 and c140 = 1.
        /// </summary>
        public void AssignAgentIntervalStatistics(Galdevia.CCR.CustomReporting.BusinessLogic.IIntervalStatistics intervalStatistics, global::System.Globalization.CultureInfo culture)
        {
            c134 = intervalStatistics.CallsWithinAnswerInterval;
            c135 = intervalStatistics.CallsWithin2AnswerInterval;
            c136 = intervalStatistics.CallsWithin3AnswerInterval;
            c137 = intervalStatistics.CallsWithin4AnswerInterval;
            c138 = intervalStatistics.CallsWithin5AnswerInterval;
            c139 = intervalStatistics.CallsWithin6AnswerInterval;
            c140 = intervalStatistics.CallsAbove6AnswerInterval;
            // The lost buckets c141 through c147 are assigned like the others, but because they
            // are XmlIgnore they exist only in memory.
            c141 = intervalStatistics.CallsWithinLostInterval;
            c142 = intervalStatistics.CallsWithin2LostInterval;
            c143 = intervalStatistics.CallsWithin3LostInterval;
            c144 = intervalStatistics.CallsWithin4LostInterval;
            c145 = intervalStatistics.CallsWithin5LostInterval;
            c146 = intervalStatistics.CallsWithin6LostInterval;
            c147 = intervalStatistics.CallsAbove6LostInterval;
        }

        /// <summary>
        /// Same bucket order as the agent method, written to c148 through c161, all of which are
        /// serialized.
        /// </summary>
        public void AssignQueueIntervalStatistics(Galdevia.CCR.CustomReporting.BusinessLogic.IIntervalStatistics intervalStatistics, global::System.Globalization.CultureInfo culture)
        {
            c148 = intervalStatistics.CallsWithinAnswerInterval;
            c149 = intervalStatistics.CallsWithin2AnswerInterval;
            c150 = intervalStatistics.CallsWithin3AnswerInterval;
            c151 = intervalStatistics.CallsWithin4AnswerInterval;
            c152 = intervalStatistics.CallsWithin5AnswerInterval;
            c153 = intervalStatistics.CallsWithin6AnswerInterval;
            c154 = intervalStatistics.CallsAbove6AnswerInterval;
            c155 = intervalStatistics.CallsWithinLostInterval;
            c156 = intervalStatistics.CallsWithin2LostInterval;
            c157 = intervalStatistics.CallsWithin3LostInterval;
            c158 = intervalStatistics.CallsWithin4LostInterval;
            c159 = intervalStatistics.CallsWithin5LostInterval;
            c160 = intervalStatistics.CallsWithin6LostInterval;
            c161 = intervalStatistics.CallsAbove6LostInterval;
        }

        /// <summary>
        /// Copies the single outgoing count into c177; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public void AssignAgentOutgoingStatistics(Galdevia.CCR.CustomReporting.BusinessLogic.IOutgoingStatistics outgoingStatistics, global::System.Globalization.CultureInfo culture)
        {
            c177 = outgoingStatistics.CallsOutgoing;
        }

        /// <summary>
        /// This member hides EntityObject.EntityKey instead of overriding it. Code holding a
        /// reference of this class's type sees this version, while code working through
        /// EntityObject or its interfaces still reaches the base key. SoapIgnore and XmlIgnore keep
        /// the key object out of SOAP and XML output.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        public EntityKey EntityKey
        {
            get
            {
                // Through this class's type, the key always reads as null, whatever the context
                // holds for the object.
                return null;
            }
            // Assignments through this class's type are discarded; the base key is left untouched.
            set
            {
            }
        }
    }
}
