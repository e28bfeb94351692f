/*
 * Maps two Entity Framework entities of the CCRModel conceptual model, vwCustomReportingMessage
 * and vwCustomReportingQueue, onto EntityObject subclasses whose mapped scalar properties report
 * each change to the change tracker and pass through StructuralObject.SetValidValue null checks.
 * Each class has a static factory that fills every non-nullable mapped scalar in one object
 * initializer. Each class also has plain auto-properties that the framework neither maps nor
 * tracks; DataContractSerializer skips them because they carry no DataMember, while XmlSerializer
 * still writes them. The queue entity adds Assign methods that copy counts and durations from
 * statistics interfaces into those plain properties, turning durations into culture-formatted
 * text. Both classes hide the inherited EntityKey with a property that returns null and is left
 * out of XML and SOAP output.
 */
using System;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.CCR.CustomReporting.DataAccess;

namespace CCRCustomReportingService
{
    [EdmEntityType(NamespaceName = "CCRModel", Name = "vwCustomReportingMessage")]
    [Serializable()]
    [DataContract(IsReference = true)]

    public partial class vwCustomReportingMessage : EntityObject
    {
        #region Factory Method

        /// <summary>Create a new vwCustomReportingMessage object.</summary>
        /// <param name="i11">Initial value of the i11 property.</param>
        /// <param name="s61">Initial value of the s61 property.</param>
        /// <param name="s62">Initial value of the s62 property.</param>
        /// <param name="s63">Initial value of the s63 property.</param>
        /// <param name="s64">Initial value of the s64 property.</param>
        /// <param name="s65">Initial value of the s65 property.</param>
        /// <param name="s66">Initial value of the s66 property.</param>
        /// <param name="s67">Initial value of the s67 property.</param>
        /// <param name="s68">Initial value of the s68 property.</param>
        /// <param name="s71">Initial value of the s71 property.</param>
        /// <param name="s72">Initial value of the s72 property.</param>
        /// <param name="i10">Initial value of the i10 property.</param>
        /// <param name="s60">Initial value of the s60 property.</param>
        public static vwCustomReportingMessage CreatevwCustomReportingMessage(global::System.Int32 i11, global::System.String s61, global::System.Int16 s62, global::System.String s63, global::System.String s64, global::System.DateTime s65, global::System.Int16 s66, global::System.Int16 s67, global::System.Int16 s68, global::System.Int16 s71, global::System.Int16 s72, global::System.Int32 i10, global::System.String s60)
        {
            // The object initializer runs each property setter below, so every assignment raises
            // its change notifications. The string arguments s61, s63, s64 and s60 must not be
            // null, because their setters pass false to SetValidValue, which throws
            // ConstraintException on null. The nullable members s69, s70 and s73 are not
            // parameters and stay null until set.
            return new vwCustomReportingMessage
            {
                i11 = i11,
                s61 = s61,
                s62 = s62,
                s63 = s63,
                s64 = s64,
                s65 = s65,
                s66 = s66,
                s67 = s67,
                s68 = s68,
                s71 = s71,
                s72 = s72,
                i10 = i10,
                s60 = s60
            };
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// Entity key of the message entity (EntityKeyProperty = true), so the object state manager
        /// identifies the instance by this value.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Int32 i11
        {
            get
            {
                return _i11;
            }
            set
            {
                // Comparing first makes assigning the current value a no-op. For an attached
                // entity, the state manager rejects a reported change on a key member with an
                // exception, so this guard lets callers re-assign the same key freely.
                if (_i11 != value)
                {
                    // Changing must come before the store so the tracker can capture the original
                    // value, and Changed must come after it so the tracker records the new one.
                    ReportPropertyChanging("i11");
                    _i11 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("i11");
                }
            }
        }
        private global::System.Int32 _i11;

        /// <summary>
        /// XmlElement(IsNullable = true) makes XmlSerializer write a nil element instead of
        /// omitting it when the value is null. That can happen on an instance built with the
        /// parameterless constructor, even though the setter rejects null.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [XmlElement(IsNullable = true)]
        public global::System.String s61
        {
            get
            {
                return _s61;
            }
            set
            {
                ReportPropertyChanging("s61");
                // Passing false marks the property as non-nullable, so a null value throws here
                // after ReportPropertyChanging has already run, and the matching Changed call is
                // not reached.
                _s61 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s61");
            }
        }
        private global::System.String _s61;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int16 s62
        {
            get
            {
                return _s62;
            }
            set
            {
                // Unlike the key setter, non-key setters notify on every assignment, including one
                // that repeats the current value.
                ReportPropertyChanging("s62");
                _s62 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s62");
            }
        }
        private global::System.Int16 _s62;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [XmlElement(IsNullable = true)]
        public global::System.String s63
        {
            get
            {
                return _s63;
            }
            set
            {
                ReportPropertyChanging("s63");
                _s63 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s63");
            }
        }
        private global::System.String _s63;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [XmlElement(IsNullable = true)]
        public global::System.String s64
        {
            get
            {
                return _s64;
            }
            set
            {
                ReportPropertyChanging("s64");
                _s64 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s64");
            }
        }
        private global::System.String _s64;

        /// <summary>
        /// A non-nullable DateTime holds default(DateTime) on an instance that did not come from
        /// the factory.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.DateTime s65
        {
            get
            {
                return _s65;
            }
            set
            {
                ReportPropertyChanging("s65");
                _s65 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s65");
            }
        }
        private global::System.DateTime _s65;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int16 s66
        {
            get
            {
                return _s66;
            }
            set
            {
                ReportPropertyChanging("s66");
                _s66 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s66");
            }
        }
        private global::System.Int16 _s66;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int16 s67
        {
            get
            {
                return _s67;
            }
            set
            {
                ReportPropertyChanging("s67");
                _s67 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s67");
            }
        }
        private global::System.Int16 _s67;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int16 s68
        {
            get
            {
                return _s68;
            }
            set
            {
                ReportPropertyChanging("s68");
                _s68 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s68");
            }
        }
        private global::System.Int16 _s68;

        /// <summary>
        /// Nullable column: the factory does not take it, so it stays null until assigned, and the
        /// Nullable&lt;DateTime&gt; overload of SetValidValue accepts null.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.DateTime> s69
        {
            get
            {
                return _s69;
            }
            set
            {
                ReportPropertyChanging("s69");
                _s69 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s69");
            }
        }
        private Nullable<global::System.DateTime> _s69;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [XmlElement(IsNullable = true)]
        public global::System.String s70
        {
            get
            {
                return _s70;
            }
            set
            {
                ReportPropertyChanging("s70");
                // Passing true allows null, which agrees with IsNullable = true in this property's
                // EdmScalarProperty attribute; the flag and the attribute have to match the model.
                _s70 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s70");
            }
        }
        private global::System.String _s70;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int16 s71
        {
            get
            {
                return _s71;
            }
            set
            {
                ReportPropertyChanging("s71");
                _s71 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s71");
            }
        }
        private global::System.Int16 _s71;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int16 s72
        {
            get
            {
                return _s72;
            }
            set
            {
                ReportPropertyChanging("s72");
                _s72 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s72");
            }
        }
        private global::System.Int16 _s72;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 i10
        {
            get
            {
                return _i10;
            }
            set
            {
                ReportPropertyChanging("i10");
                _i10 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i10");
            }
        }
        private global::System.Int32 _i10;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [XmlElement(IsNullable = true)]
        public global::System.String s60
        {
            get
            {
                return _s60;
            }
            set
            {
                ReportPropertyChanging("s60");
                _s60 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s60");
            }
        }
        private global::System.String _s60;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [XmlElement(IsNullable = true)]
        public global::System.String s73
        {
            get
            {
                return _s73;
            }
            set
            {
                ReportPropertyChanging("s73");
                _s73 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s73");
            }
        }
        private global::System.String _s73;

        #endregion
        #region Non-Primitive Properties

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and the factory's object
        /// initializer calls this one too.
        /// </summary>
        public vwCustomReportingMessage()
        {
        }
        /// <summary>
        /// The properties from here on have no EdmScalarProperty, so the framework neither loads
        /// nor tracks them, and no DataMember, so DataContractSerializer leaves them out under the
        /// opt-in DataContract. XmlSerializer writes them, with nil for a null string.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string d7 { get; set; }

        /// <summary>
        /// As a value type without XmlElement nullability, it is always written, as 0 when never
        /// set.
        /// </summary>
        public int d9 { get; set; }

        [XmlElement(IsNullable = true)]
        public string d16 { get; set; }

        [XmlElement(IsNullable = true)]
        public string d17 { get; set; }

       [XmlElement(IsNullable = true)]
        public string d18 { get; set; }

        /// <summary>
        /// Plain flag with no attributes, so XmlSerializer always writes it, as false by default.
        /// </summary>
        public bool L
        {
              get;
              set;
        }
        /// <summary>
        /// Hides the inherited EntityKey only for callers typed as vwCustomReportingMessage; code
        /// that goes through EntityObject still reaches the base property. Reads here give null,
        /// writes are discarded, and both ignore attributes keep it out of serialized output.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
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

        #endregion
    }

    /// <summary>
    /// Queue entity keyed by i2. DataContract(IsReference = true) makes DataContractSerializer keep
    /// object identity, so a queue reached twice in one graph is written once and then referenced.
    /// Its unmapped statistics properties are filled by the Assign methods after the entity is
    /// loaded.
    /// </summary>
    [EdmEntityType(NamespaceName = "CCRModel", Name = "vwCustomReportingQueue")]
    [Serializable()]
    [DataContract(IsReference = true)]

    public class vwCustomReportingQueue : EntityObject, ICustomReportingQueue
    {
        #region Factory Method

        /// <summary>Create a new vwCustomReportingQueue object.</summary>
        /// <param name="s8">Initial value of the s8 property.</param>
        /// <param name="s9">Initial value of the s9 property.</param>
        /// <param name="s11">Initial value of the s11 property.</param>
        /// <param name="s2">Initial value of the s2 property.</param>
        /// <param name="s5">Initial value of the s5 property.</param>
        /// <param name="i2">Initial value of the i2 property.</param>
        /// <param name="i1">Initial value of the i1 property.</param>
        public static vwCustomReportingQueue CreatevwCustomReportingQueue(global::System.String s8, global::System.DateTime s9, global::System.String s11, global::System.String s2, global::System.DateTime s5, global::System.Int32 i2, global::System.Int32 i1)
        {
            // Non-nullable strings s8, s11 and s2 must not be null, because their setters pass
            // false to SetValidValue. The nullable members s10, s1, s3, s4, s6 and s7 are not
            // parameters and start as null.
            return new vwCustomReportingQueue
            {
                s8 = s8,
                s9 = s9,
                s11 = s11,
                s2 = s2,
                s5 = s5,
                i2 = i2,
                i1 = i1
            };
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// The attribute order does not matter; as with the message strings, a null value is
        /// written as a nil element rather than left out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.String s8
        {
            get
            {
                return _s8;
            }
            set
            {
                ReportPropertyChanging("s8");
                _s8 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s8");
            }
        }
        private global::System.String _s8;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.DateTime s9
        {
            get
            {
                return _s9;
            }
            set
            {
                ReportPropertyChanging("s9");
                _s9 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s9");
            }
        }
        private global::System.DateTime _s9;

        /// <summary>
        /// Nullable date left null by the factory; SetValidValue for Nullable&lt;DateTime&gt;
        /// accepts null.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.DateTime> s10
        {
            get
            {
                return _s10;
            }
            set
            {
                ReportPropertyChanging("s10");
                _s10 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s10");
            }
        }
        private Nullable<global::System.DateTime> _s10;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [XmlElement(IsNullable = true)]
        public global::System.String s11
        {
            get
            {
                return _s11;
            }
            set
            {
                ReportPropertyChanging("s11");
                _s11 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s11");
            }
        }
        private global::System.String _s11;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [XmlElement(IsNullable = true)]
        public global::System.String s1
        {
            get
            {
                return _s1;
            }
            set
            {
                ReportPropertyChanging("s1");
                _s1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s1");
            }
        }
        private global::System.String _s1;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [XmlElement(IsNullable = true)]
        public global::System.String s2
        {
            get
            {
                return _s2;
            }
            set
            {
                ReportPropertyChanging("s2");
                _s2 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s2");
            }
        }
        private global::System.String _s2;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [XmlElement(IsNullable = true)]
        public global::System.String s3
        {
            get
            {
                return _s3;
            }
            set
            {
                ReportPropertyChanging("s3");
                _s3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s3");
            }
        }
        private global::System.String _s3;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.DateTime> s4
        {
            get
            {
                return _s4;
            }
            set
            {
                ReportPropertyChanging("s4");
                _s4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s4");
            }
        }
        private Nullable<global::System.DateTime> _s4;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.DateTime s5
        {
            get
            {
                return _s5;
            }
            set
            {
                ReportPropertyChanging("s5");
                _s5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s5");
            }
        }
        private global::System.DateTime _s5;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.DateTime> s6
        {
            get
            {
                return _s6;
            }
            set
            {
                ReportPropertyChanging("s6");
                _s6 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s6");
            }
        }
        private Nullable<global::System.DateTime> _s6;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [XmlElement(IsNullable = true)]
        public global::System.String s7
        {
            get
            {
                return _s7;
            }
            set
            {
                ReportPropertyChanging("s7");
                _s7 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s7");
            }
        }
        private global::System.String _s7;

        /// <summary>
        /// Entity key of the queue entity; the equality guard below works as in the message key
        /// setter.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Int32 i2
        {
            get
            {
                return _i2;
            }
            set
            {
                // Skips notification when the value is unchanged, so re-assigning the current key
                // does not report a key modification to an attached entity's state manager.
                if (_i2 != value)
                {
                    ReportPropertyChanging("i2");
                    _i2 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("i2");
                }
            }
        }
        private global::System.Int32 _i2;

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int32 i1
        {
            get
            {
                return _i1;
            }
            set
            {
                ReportPropertyChanging("i1");
                _i1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i1");
            }
        }
        private global::System.Int32 _i1;
        #endregion
        #region Non-Primitive Properties

	/// <summary>
	/// Counters filled one to one by AssignQueueBasicStatistics. They stay 0 until it is called,
	/// and XmlSerializer still writes them.
	/// </summary>
	public long c2 { get; set; }
	public long c3 { get; set; }
	public long c4 { get; set; }
	public long c5 { get; set; }
	public long c6 { get; set; }
	public long c7 { get; set; }
	public long c8 { get; set; }
	public long c9 { get; set; }
	public long c10 { get; set; }
	public long c94 { get; set; }
	public long c95 { get; set; }
	
	/// <summary>
	/// Text filled by AssignQueueTimeStatistics through TimespanFormatter. It is null, and written
	/// as nil, until that method runs.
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
	[XmlElement(IsNullable = true)]
	public string c37 { get; set; }
	[XmlElement(IsNullable = true)]
	public string c38 { get; set; }

	public long c61 { get; set; }
	public long c62 { get; set; }
	/// <summary>
	/// Filled by AssignQueueThresholdDependantStatistics like c61 and c62, but XmlIgnore keeps it
	/// and c85 out of XML output.
	/// </summary>
	[XmlIgnore]
	public long c84 { get; set; }
	[XmlIgnore]
	public long c85 { get; set; }
	/// <summary>
	/// Holds the average answer time as raw seconds, unlike c87, which holds formatted text.
	/// </summary>
	public Double c86 { get; set; }
	[XmlElement(IsNullable = true)]
	public string c87 { get; set; }

	/// <summary>
	/// Fourteen interval counters filled by AssignQueueIntervalStatistics: c148 to c154 on the
	/// answer side, c155 to c161 on the lost side.
	/// </summary>
	public long c148 { get; set; }
	public long c149 { get; set; }
	public long c150 { get; set; }
	public long c151 { get; set; }
	public long c152 { get; set; }
	public long c153 { get; set; }
	public long c154 { get; set; }
	public long c155 { get; set; }
	public long c156 { get; set; }
	public long c157 { get; set; }
	public long c158 { get; set; }
	public long c159 { get; set; }
	public long c160 { get; set; }
	public long c161 { get; set; }

	/// <summary>
	/// Plain float properties with no attributes; XmlSerializer writes them as numbers, 0 by
	/// default.
	/// </summary>
	public float d40 { get; set; }
	public float d41 { get; set; }

	[XmlElement(IsNullable = true)]
	public string d50 { get; set; }

	/// <summary>
	/// Plain flag, always written by XmlSerializer, false by default.
	/// </summary>
	public bool L { get; set; }

        /// <summary>
        /// Hides the inherited EntityKey the same way as in the message class: null on read, writes
        /// discarded, and left out of XML and SOAP output.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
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
        /// Copies the eleven basic counters without arithmetic or validation. A null argument
        /// throws NullReferenceException on the first read, before any property changes, so earlier
        /// values survive a failed call.
        /// </summary>
        public void AssignQueueBasicStatistics(IBasicStatistics basicStatistics)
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
        /// Each seconds value becomes a TimeSpan and then text in the caller's culture. Assignments
        /// run in order, so if one conversion throws, the earlier columns keep their new values and
        /// the later ones keep their old ones.
        /// </summary>
        public void AssignQueueTimeStatistics(ITimeStatistics timeStatistics, System.Globalization.CultureInfo culture)
        {
		// TimeSpan.FromSeconds takes a double and throws OverflowException when the result would
		// fall outside TimeSpan's range. For example, 3725 seconds gives a span of 1 hour, 2
		// minutes and 5 seconds, which is then passed to the formatter.
		c29 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.HuntGroupEnabledTimeSeconds), culture);
		c30 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.RingingTimeSeconds), culture);
		c31 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkInboundTimeSeconds), culture);
		c32 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkOutboundTimeSeconds), culture);
		c33 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkInternalTimeSeconds), culture);
		c34 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.BusyNotAvailableTimeSeconds), culture);
		c35 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.AfterCallWorkTimeSeconds), culture);
		c36 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.HoldTimeSeconds), culture);
		c37 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.OffHookTimeSeconds), culture);
		c38 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.NonQueueTimeSeconds), culture);
        }
        /// <summary>
        /// Copies four counts straight across. The answer average is stored as a number and only
        /// the abandon average is formatted, so the culture affects c87 alone.
        /// </summary>
        public void AssignQueueThresholdDependantStatistics(IThresholdDependantStatistics thresholdDependantStatistics, System.Globalization.CultureInfo culture)
        {
		c61 = thresholdDependantStatistics.CallsWithinAnswerThreshold;
		c62 = thresholdDependantStatistics.CallsWithinLostThreshold;
		c84 = thresholdDependantStatistics.CallsAnsweredByQueue;
		c85 = thresholdDependantStatistics.CallsOverflowAnswered;
		// Copied as seconds without conversion, so a value of 12.5 stays 12.5 in c86.
		c86 = thresholdDependantStatistics.AverageAnswerTimeSeconds;
		// Same seconds-to-TimeSpan-to-text path as the time statistics, so values out of
		// TimeSpan's range throw here after c61 to c86 are already set.
		c87 = TimespanFormatter.Format(TimeSpan.FromSeconds(thresholdDependantStatistics.AverageAbandonTimeSeconds), culture);
        }
        /// <summary>
        /// Copies the fourteen interval counts in order: seven answer buckets ending with the count
        /// above the sixth interval, then seven lost buckets ending the same way. Nothing here
        /// checks that the buckets add up to any total.
        /// </summary>
        public void AssignQueueIntervalStatistics(IIntervalStatistics intervalStatistics, System.Globalization.CultureInfo culture)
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
        #endregion
    }
}
