/*
 * Holds one row of the CCRModel entity named in the EDM attribute as an Entity Framework
 * EntityObject, with one property per mapped scalar column plus a few unmapped string and bool
 * values. An instance is built either by the static factory, which fills every non-nullable mapped
 * property through its setter, or by the parameterless constructor followed by separate
 * assignments. Each mapped setter wraps the store in ReportPropertyChanging and
 * ReportPropertyChanged, so a context the object is attached to can record the edit, and required
 * strings are checked for null. The unmapped properties store values directly and lack DataMember,
 * so they live only in memory and in XmlSerializer output.
 */
namespace CCRCustomReportingService
{
    using System;
    using System.Data;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="vwCustomReportingAlarm")]
    public partial class vwCustomReportingAlarm : EntityObject
    {
        /// <summary>
        /// Returns a detached instance with each non-nullable mapped property set and every
        /// nullable one left null. Each argument goes through its property setter, so a null for
        /// s52, s39, s12, s15, s14 or s13 makes SetValidValue throw a ConstraintException and
        /// nothing is returned. The change reports fired along the way have no effect because the
        /// new object is not yet attached to any context.
        /// </summary>
        public static vwCustomReportingAlarm CreatevwCustomReportingAlarm(string s52, int i9, double s55, short s56, global::System.DateTime s57, int i8, short s42, short s43, int i7, short s44, global::System.DateTime s47, string s39, global::System.DateTime s40, string s12, global::System.DateTime s16, string s15, string s14, string s13, int i3)
        {
            // The local shares the type's name. Right after construction every field holds its CLR
            // default until the assignments below replace it.
            vwCustomReportingAlarm vwCustomReportingAlarm = new vwCustomReportingAlarm();
            // Assignments run in parameter order, so a null required string stops the chain at
            // that point; the half-filled object is simply dropped with the exception.
            vwCustomReportingAlarm.s52 = s52;
            // i9 is the single property marked as part of the entity key, so this argument decides
            // which row the instance stands for.
            vwCustomReportingAlarm.i9 = i9;
            vwCustomReportingAlarm.s55 = s55;
            vwCustomReportingAlarm.s56 = s56;
            vwCustomReportingAlarm.s57 = s57;
            vwCustomReportingAlarm.i8 = i8;
            vwCustomReportingAlarm.s42 = s42;
            vwCustomReportingAlarm.s43 = s43;
            vwCustomReportingAlarm.i7 = i7;
            vwCustomReportingAlarm.s44 = s44;
            vwCustomReportingAlarm.s47 = s47;
            vwCustomReportingAlarm.s39 = s39;
            vwCustomReportingAlarm.s40 = s40;
            vwCustomReportingAlarm.s12 = s12;
            vwCustomReportingAlarm.s16 = s16;
            vwCustomReportingAlarm.s15 = s15;
            vwCustomReportingAlarm.s14 = s14;
            vwCustomReportingAlarm.s13 = s13;
            vwCustomReportingAlarm.i3 = i3;
            return vwCustomReportingAlarm;
        }
        /// <summary>
        /// Backing field for a required string column; it only leaves null once the factory or the
        /// setter has stored a value.
        /// </summary>
        private string _s52;
        /// <summary>
        /// DataMember opts the property into DataContractSerializer output. Because the class sets
        /// IsReference, an instance reached twice in one graph is written once and then referenced.
        /// XmlElement with IsNullable lets XmlSerializer write a nil element for null, but reading
        /// nil back calls this setter with null, which throws.
        /// </summary>
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string s52
        {
            get
            {
                return _s52;
            }
            set
            {
                // The changing report goes out before the field is written and the changed report
                // after, so an attached state entry can capture the original value first.
                this.ReportPropertyChanging("s52");
                // Passing false makes SetValidValue throw a ConstraintException on null, leaving
                // the old value in the field; the changing report above has already run by then.
                _s52 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("s52");
            }
        }
        /// <summary>
        /// Key column backing field; the parameterless constructor leaves it at 0 until the factory
        /// or the setter assigns it.
        /// </summary>
        private int _i9;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int i9
        {
            get
            {
                return _i9;
            }
            set
            {
                // Unlike every other setter here, this one compares first, so assigning the value
                // already held raises no reports at all. That matters because, for an entity
                // already tracked by a context, reporting a change to a key property throws an
                // InvalidOperationException; the guard lets code reassign the same key without
                // hitting it.
                if (_i9 != value)
                {
                    this.ReportPropertyChanging("i9");
                    _i9 = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("i9");
                }
            }
        }
        /// <summary>
        /// Nullable double column. The factory does not set it, so it reads null until assigned,
        /// and null round-trips through both serializers as an absent value.
        /// </summary>
        private Nullable<double> _s53;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> s53
        {
            get
            {
                return _s53;
            }
            set
            {
                this.ReportPropertyChanging("s53");
                _s53 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s53");
            }
        }
        /// <summary>
        /// Same nullable double pattern as s53: null unless assigned, with change reports on every
        /// set, even when the value is unchanged.
        /// </summary>
        private Nullable<double> _s54;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> s54
        {
            get
            {
                return _s54;
            }
            set
            {
                this.ReportPropertyChanging("s54");
                _s54 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s54");
            }
        }
        /// <summary>
        /// Required double column. An object made with the parameterless constructor and never
        /// assigned holds 0.0 here, which cannot be told apart from a real zero.
        /// </summary>
        private double _s55;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public double s55
        {
            get
            {
                return _s55;
            }
            set
            {
                this.ReportPropertyChanging("s55");
                _s55 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s55");
            }
        }
        /// <summary>
        /// Stored as a 16-bit short, so it ranges from -32768 to 32767. A caller narrowing an int
        /// must cast; in an unchecked context 40000 wraps to 40000 - 65536 = -25536 without any
        /// error.
        /// </summary>
        private short _s56;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short s56
        {
            get
            {
                return _s56;
            }
            set
            {
                this.ReportPropertyChanging("s56");
                _s56 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s56");
            }
        }
        /// <summary>
        /// Required DateTime column. It holds DateTime.MinValue until assigned, because a value
        /// type cannot be null.
        /// </summary>
        private global::System.DateTime _s57;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime s57
        {
            get
            {
                return _s57;
            }
            set
            {
                this.ReportPropertyChanging("s57");
                _s57 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s57");
            }
        }
        /// <summary>
        /// Nullable double: null marks a missing value, unlike the required s55 where a missing
        /// value shows as 0.0.
        /// </summary>
        private Nullable<double> _s58;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> s58
        {
            get
            {
                return _s58;
            }
            set
            {
                this.ReportPropertyChanging("s58");
                _s58 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s58");
            }
        }
        /// <summary>
        /// Nullable DateTime: here null, not DateTime.MinValue, is what an unset value reads as.
        /// </summary>
        private Nullable<global::System.DateTime> _s59;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> s59
        {
            get
            {
                return _s59;
            }
            set
            {
                this.ReportPropertyChanging("s59");
                _s59 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s59");
            }
        }
        /// <summary>
        /// Required int column set by the factory; the setter raises reports even when the value is
        /// unchanged, since only i9 compares first.
        /// </summary>
        private int _i8;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int i8
        {
            get
            {
                return _i8;
            }
            set
            {
                this.ReportPropertyChanging("i8");
                _i8 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i8");
            }
        }
        /// <summary>
        /// Required short column with the same 16-bit range as s56.
        /// </summary>
        private short _s42;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short s42
        {
            get
            {
                return _s42;
            }
            set
            {
                this.ReportPropertyChanging("s42");
                _s42 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s42");
            }
        }
        /// <summary>
        /// Required short column, filled by the factory right after s42.
        /// </summary>
        private short _s43;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short s43
        {
            get
            {
                return _s43;
            }
            set
            {
                this.ReportPropertyChanging("s43");
                _s43 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s43");
            }
        }
        /// <summary>
        /// Required int column, not part of the key, so it can change freely on a tracked object.
        /// </summary>
        private int _i7;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int i7
        {
            get
            {
                return _i7;
            }
            set
            {
                this.ReportPropertyChanging("i7");
                _i7 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i7");
            }
        }
        /// <summary>
        /// Required short column; the same 16-bit range and wrap-around on unchecked casts apply as
        /// for s56.
        /// </summary>
        private short _s44;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short s44
        {
            get
            {
                return _s44;
            }
            set
            {
                this.ReportPropertyChanging("s44");
                _s44 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s44");
            }
        }
        /// <summary>
        /// Nullable double column left null by the factory.
        /// </summary>
        private Nullable<double> _s45;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> s45
        {
            get
            {
                return _s45;
            }
            set
            {
                this.ReportPropertyChanging("s45");
                _s45 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s45");
            }
        }
        /// <summary>
        /// Nullable double column left null by the factory, like s45.
        /// </summary>
        private Nullable<double> _s46;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> s46
        {
            get
            {
                return _s46;
            }
            set
            {
                this.ReportPropertyChanging("s46");
                _s46 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s46");
            }
        }
        /// <summary>
        /// Required DateTime column, DateTime.MinValue until set.
        /// </summary>
        private global::System.DateTime _s47;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime s47
        {
            get
            {
                return _s47;
            }
            set
            {
                this.ReportPropertyChanging("s47");
                _s47 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s47");
            }
        }
        /// <summary>
        /// Nullable DateTime column; no factory argument, so it starts null.
        /// </summary>
        private Nullable<global::System.DateTime> _s48;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s48
        {
            get
            {
                return _s48;
            }
            set
            {
                this.ReportPropertyChanging("s48");
                _s48 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s48");
            }
        }
        /// <summary>
        /// Holds a nullable int despite its prefix; SetValidValue passes any value, including null,
        /// straight through.
        /// </summary>
        private Nullable<int> _s49;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> s49
        {
            get
            {
                return _s49;
            }
            set
            {
                this.ReportPropertyChanging("s49");
                _s49 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s49");
            }
        }
        /// <summary>
        /// Required string column: the false flag below throws on null, even though XmlElement
        /// still permits a nil element.
        /// </summary>
        private string _s39;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [XmlElementAttribute(IsNullable=true)]
        public string s39
        {
            get
            {
                return _s39;
            }
            set
            {
                this.ReportPropertyChanging("s39");
                _s39 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("s39");
            }
        }
        /// <summary>
        /// Required DateTime column set by the factory.
        /// </summary>
        private global::System.DateTime _s40;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime s40
        {
            get
            {
                return _s40;
            }
            set
            {
                this.ReportPropertyChanging("s40");
                _s40 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s40");
            }
        }
        /// <summary>
        /// Nullable DateTime column; null until assigned.
        /// </summary>
        private Nullable<global::System.DateTime> _s41;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s41
        {
            get
            {
                return _s41;
            }
            set
            {
                this.ReportPropertyChanging("s41");
                _s41 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("s41");
            }
        }
        /// <summary>
        /// Required string column with the same null check and serializer behaviour as s52.
        /// </summary>
        private string _s12;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public string s12
        {
            get
            {
                return _s12;
            }
            set
            {
                this.ReportPropertyChanging("s12");
                _s12 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("s12");
            }
        }
        /// <summary>
        /// Nullable DateTime column, not set by the factory.
        /// </summary>
        private Nullable<global::System.DateTime> _s17;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> s17
        {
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
        /// <summary>
        /// Required DateTime column, set by the factory.
        /// </summary>
        private global::System.DateTime _s16;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime s16
        {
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
        /// <summary>
        /// Required string column; a null assignment throws before the field changes.
        /// </summary>
        private string _s15;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public string s15
        {
            get
            {
                return _s15;
            }
            set
            {
                this.ReportPropertyChanging("s15");
                _s15 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("s15");
            }
        }
        /// <summary>
        /// Required string column; a null assignment throws before the field changes.
        /// </summary>
        private string _s14;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [XmlElementAttribute(IsNullable=true)]
        public string s14
        {
            get
            {
                return _s14;
            }
            set
            {
                this.ReportPropertyChanging("s14");
                _s14 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("s14");
            }
        }
        /// <summary>
        /// Required string column, last of the required strings the factory sets.
        /// </summary>
        private string _s13;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public string s13
        {
            get
            {
                return _s13;
            }
            set
            {
                this.ReportPropertyChanging("s13");
                _s13 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("s13");
            }
        }
        /// <summary>
        /// Required int column and the factory's final argument.
        /// </summary>
        private int _i3;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int i3
        {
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
        /// <summary>
        /// Nullable int column; the factory leaves it null.
        /// </summary>
        private Nullable<int> _i1;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> i1
        {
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
        /// <summary>
        /// Nullable string column: passing true lets SetValidValue accept null, so this setter
        /// never throws on null.
        /// </summary>
        private string _s1;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public string s1
        {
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
        /// <summary>
        /// Nullable string column; null is accepted because of the true flag below.
        /// </summary>
        private string _s2;
        [XmlElementAttribute(IsNullable=true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string s2
        {
            get
            {
                return _s2;
            }
            set
            {
                this.ReportPropertyChanging("s2");
                _s2 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s2");
            }
        }
        /// <summary>
        /// Nullable string column; null is accepted and written as a nil element by XmlSerializer.
        /// </summary>
        private string _s3;
        [XmlElementAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string s3
        {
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
        /// <summary>
        /// Nullable string column with the same null handling as s1.
        /// </summary>
        private string _s7;
        [XmlElementAttribute(IsNullable=true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string s7
        {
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
        /// <summary>
        /// Nullable DateTime column; null until assigned.
        /// </summary>
        private Nullable<global::System.DateTime> _s5;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> s5
        {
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
        /// <summary>
        /// Nullable DateTime column; null until assigned.
        /// </summary>
        private Nullable<global::System.DateTime> _s6;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> s6
        {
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
        /// <summary>
        /// Nullable DateTime column; null until assigned.
        /// </summary>
        private Nullable<global::System.DateTime> _s4;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> s4
        {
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
        /// <summary>
        /// Nullable string column, the last mapped property; null is accepted.
        /// </summary>
        private string _s50;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        public string s50
        {
            get
            {
                return _s50;
            }
            set
            {
                this.ReportPropertyChanging("s50");
                _s50 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("s50");
            }
        }
        /// <summary>
        /// Unmapped string: with no EDM attribute it is neither loaded from nor saved to the store,
        /// and its setter reports no change.
        /// </summary>
        private string _d8;
        /// <summary>
        /// With no DataMember it is left out of DataContractSerializer output, but as a public
        /// read/write property it is still written by XmlSerializer, as nil when null.
        /// </summary>
        [XmlElementAttribute(IsNullable=true)]
        public string d8
        {
            get
            {
                return _d8;
            }
            set
            {
                _d8 = value;
            }
        }
        /// <summary>
        /// Unmapped string, filled only by code that runs after the object exists; it does not
        /// survive a reload.
        /// </summary>
        private string _d10;
        [XmlElementAttribute(IsNullable=true)]
        public string d10
        {
            get
            {
                return _d10;
            }
            set
            {
                _d10 = value;
            }
        }
        /// <summary>
        /// Unmapped string; plain storage with no change reports.
        /// </summary>
        private string _d11;
        [XmlElementAttribute(IsNullable=true)]
        public string d11
        {
            get
            {
                return _d11;
            }
            set
            {
                _d11 = value;
            }
        }
        /// <summary>
        /// Unmapped string; plain storage with no change reports.
        /// </summary>
        private string _d12;
        [XmlElementAttribute(IsNullable=true)]
        public string d12
        {
            get
            {
                return _d12;
            }
            set
            {
                _d12 = value;
            }
        }
        /// <summary>
        /// Unmapped string; plain storage with no change reports.
        /// </summary>
        private string _d13;
        [XmlElementAttribute(IsNullable=true)]
        public string d13
        {
            get
            {
                return _d13;
            }
            set
            {
                _d13 = value;
            }
        }
        /// <summary>
        /// Unmapped string; plain storage with no change reports.
        /// </summary>
        private string _d14;
        [XmlElementAttribute(IsNullable=true)]
        public string d14
        {
            get
            {
                return _d14;
            }
            set
            {
                _d14 = value;
            }
        }
        /// <summary>
        /// Unmapped bool; false by default, never stored in the model, and written by XmlSerializer
        /// as an element named L.
        /// </summary>
        private bool _L;
        public bool L
        {
            get
            {
                return _L;
            }
            set
            {
                _L = value;
            }
        }
        /// <summary>
        /// Through this class, reading EntityKey always returns null and assignments are discarded;
        /// both ignore attributes keep it out of XmlSerializer and SOAP output.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public EntityKey EntityKey
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Leaves every field at its CLR default: null strings and nullables, zero numbers,
        /// DateTime.MinValue dates and false for L. XmlSerializer needs a public parameterless
        /// constructor to rebuild instances, and the factory starts from this one.
        /// </summary>
        public vwCustomReportingAlarm()
        {
        }
    }
}
