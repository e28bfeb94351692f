/*
 * Defines three Entity Framework entity types mapped under the CCRModel namespace, each deriving
 * from EntityObject so an ObjectContext can materialize and track them. Each type has a static
 * factory that builds an instance through its property setters, so factory values take the same
 * path as later assignments. Every mapped property stores its backing field between
 * ReportPropertyChanging and ReportPropertyChanged, which lets the change tracker see the old
 * value before the write and the new value after it. Key properties skip both notifications when
 * the value is unchanged, while all other mapped properties raise them on every assignment. The
 * first two types also carry unmapped auto-properties and an EntityKey property that hides the
 * inherited one and always reports null.
 */
namespace CCRCustomReportingService
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="vwCustomReportingSystemDowntime")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class vwCustomReportingSystemDowntime : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new vwCustomReportingSystemDowntime object.
        /// </summary>
        /// <param name="i6">Initial value of the i6 property.</param>
        /// <param name="i1">Initial value of the i1 property.</param>
        /// <param name="s2">Initial value of the s2 property.</param>
        /// <param name="s5">Initial value of the s5 property.</param>
        public static vwCustomReportingSystemDowntime CreatevwCustomReportingSystemDowntime(int i6, int i1, string s2, global::System.DateTime s5)
        {
            // The parameterless constructor leaves every backing field at its default, so any
            // property the factory does not set stays null (nullable types and strings) or zero.
            // For example, CreatevwCustomReportingSystemDowntime(7, 3, "x", someDate) yields i6 =
            // 7, i1 = 3, s2 = "x", s5 = someDate, and s1, s3, s4, s6, s7, s37 and s38 all null.
            vwCustomReportingSystemDowntime vwCustomReportingSystemDowntime = new vwCustomReportingSystemDowntime();
            // i6 is the entity key, and its setter has an equality guard: _i6 starts at 0, so
            // passing 0 here raises no change notifications, while any other value raises them
            // once.
            vwCustomReportingSystemDowntime.i6 = i6;
            vwCustomReportingSystemDowntime.i1 = i1;
            // s2 is declared non-nullable, and its setter calls SetValidValue with false, so
            // passing null here makes the factory throw a ConstraintException instead of returning
            // an object.
            vwCustomReportingSystemDowntime.s2 = s2;
            // s5 is a plain DateTime, so it cannot be null; without this assignment it would hold
            // DateTime.MinValue, the default of the struct.
            vwCustomReportingSystemDowntime.s5 = s5;
            return vwCustomReportingSystemDowntime;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int i6
        {
            get
            {
                return _i6;
            }
            set
            {
                // The guard matters because i6 is the entity key. For an attached entity that the
                // context does not treat as added or detached, reporting a change to a key member
                // throws an InvalidOperationException, so assigning the same value again must not
                // reach ReportPropertyChanging.
                if (_i6 != value)
                {
                    // ReportPropertyChanging has to come before the field is written so the
                    // tracker can capture the original value. ReportPropertyChanged without a
                    // preceding Changing call for the same member throws an
                    // InvalidOperationException.
                    ReportPropertyChanging("i6");
                    // For a non-nullable int, SetValidValue only hands the value back, so this
                    // line is a plain assignment routed through the framework helper.
                    this._i6 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // This closes the pair opened by ReportPropertyChanging, and it is where the
                    // tracker records the new value and raises PropertyChanged for data binding.
                    ReportPropertyChanged("i6");
                }
            }
        }
        /// <summary>
        /// The default is 0 until the factory or a materializer sets it, and the key guard compares
        /// against this value.
        /// </summary>
        private int _i6;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> s38
        {
            get
            {
                return _s38;
            }
            set
            {
                // Unlike the key setter, there is no equality check. Assigning the value s38
                // already holds still raises both notifications.
                ReportPropertyChanging("s38");
                this._s38 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s38");
            }
        }
        /// <summary>
        /// This field holds null until it is assigned, because the EDM attribute above marks the
        /// column IsNullable=true and the type is Nullable&lt;DateTime&gt;.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _s38;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> s37
        {
            get
            {
                return _s37;
            }
            set
            {
                // Same pattern as s38: a nullable DateTime with unconditional notifications, so
                // null is a valid value here.
                ReportPropertyChanging("s37");
                this._s37 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s37");
            }
        }
        private global::System.Nullable<global::System.DateTime> _s37;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int i1
        {
            get
            {
                return _i1;
            }
            set
            {
                // i1 is a non-nullable int but not part of the key, so unlike i6 it has no
                // equality guard, and rewriting the same number still reports a change.
                ReportPropertyChanging("i1");
                this._i1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i1");
            }
        }
        private int _i1;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s1
        {
            get
            {
                return _s1;
            }
            set
            {
                ReportPropertyChanging("s1");
                // The true argument tells SetValidValue that null is allowed, which matches
                // IsNullable=true on the EDM attribute, so s1 may be cleared to null.
                this._s1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s1");
            }
        }
        private string _s1;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s2
        {
            get
            {
                return _s2;
            }
            set
            {
                ReportPropertyChanging("s2");
                // The false argument makes SetValidValue throw a ConstraintException on null.
                // ReportPropertyChanging has already been called at that point, so the exception
                // escapes after the Changing notification and before any Changed one.
                this._s2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s2");
            }
        }
        private string _s2;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s3
        {
            get
            {
                return _s3;
            }
            set
            {
                ReportPropertyChanging("s3");
                // s3 accepts null through the true flag, and the XmlElement attribute with
                // IsNullable=true makes XmlSerializer write an element marked xsi:nil for null
                // rather than leaving the element out.
                this._s3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s3");
            }
        }
        private string _s3;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> s4
        {
            get
            {
                return _s4;
            }
            set
            {
                ReportPropertyChanging("s4");
                // s4 is a nullable DateTime handled like s37 and s38, so it stays null unless it
                // is assigned.
                this._s4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s4");
            }
        }
        private global::System.Nullable<global::System.DateTime> _s4;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime s5
        {
            get
            {
                return _s5;
            }
            set
            {
                ReportPropertyChanging("s5");
                // s5 is the only non-nullable DateTime in this type, and the factory requires it;
                // the type system rules out null here rather than SetValidValue.
                this._s5 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s5");
            }
        }
        private global::System.DateTime _s5;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> s6
        {
            get
            {
                return _s6;
            }
            set
            {
                ReportPropertyChanging("s6");
                // s6 follows the nullable DateTime pattern, with no guard and no constraint beyond
                // its type.
                this._s6 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s6");
            }
        }
        private global::System.Nullable<global::System.DateTime> _s6;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s7
        {
            get
            {
                return _s7;
            }
            set
            {
                ReportPropertyChanging("s7");
                // s7 accepts null like s1 and s3, with the same xsi:nil behaviour under
                // XmlSerializer.
                this._s7 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s7");
            }
        }
        private string _s7;

        #endregion
    
        #region Non-EDM Properties
    
        /// <summary>
        /// L and d15 carry no EdmScalarProperty attribute, so the attribute-based mapping does not
        /// read or write them, and their setters raise no change notifications. They also lack
        /// DataMember, so a DataContractSerializer skips them because the class is marked
        /// DataContract.
        /// </summary>
        public bool L { get; set; }
    
        /// <summary>
        /// Without XmlIgnore, XmlSerializer still writes d15, and IsNullable=true makes a null
        /// value appear as a nil element instead of being omitted.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string d15 { get; set; }
    
        #endregion
        /// <summary>
        /// This property hides the EntityKey inherited from EntityObject. Code that holds the
        /// object as this class sees null, while code going through EntityObject or the
        /// IEntityWithKey interface still reaches the inherited key, because hiding does not change
        /// the interface mapping. XmlIgnore and SoapIgnore keep it out of XML and SOAP output.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.EntityKey EntityKey
        {
            get
            {
                // Returning null means callers typed to this class cannot read the tracked key
                // through this member.
                return null;
            }
            // The setter discards the value, so assigning through this class has no effect on the
            // inherited key.
            set
            {
            }
        }      
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="vwCustomReportingVoicemailTag")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class vwCustomReportingVoicemailTag : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new vwCustomReportingVoicemailTag object.
        /// </summary>
        /// <param name="s105">Initial value of the s105 property.</param>
        /// <param name="s106">Initial value of the s106 property.</param>
        /// <param name="s2">Initial value of the s2 property.</param>
        /// <param name="s5">Initial value of the s5 property.</param>
        /// <param name="g1">Initial value of the g1 property.</param>
        public static vwCustomReportingVoicemailTag CreatevwCustomReportingVoicemailTag(bool s105, int s106, string s2, global::System.DateTime s5, global::System.Guid g1)
        {
            // As in the first factory, the instance starts with default fields, and only the five
            // required values go through their setters. Every nullable property, such as i4, s18,
            // s24 and s101, stays null.
            vwCustomReportingVoicemailTag vwCustomReportingVoicemailTag = new vwCustomReportingVoicemailTag();
            vwCustomReportingVoicemailTag.s105 = s105;
            vwCustomReportingVoicemailTag.s106 = s106;
            // Passing null for s2 throws a ConstraintException here, because its setter calls
            // SetValidValue with false, so the factory never returns a partly built object with a
            // null s2.
            vwCustomReportingVoicemailTag.s2 = s2;
            vwCustomReportingVoicemailTag.s5 = s5;
            // g1 is the key, and its setter skips the notifications when the value equals the
            // current one. The field starts as Guid.Empty, so passing Guid.Empty changes nothing
            // and raises no events.
            vwCustomReportingVoicemailTag.g1 = g1;
            return vwCustomReportingVoicemailTag;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> i4
        {
            get
            {
                return _i4;
            }
            set
            {
                ReportPropertyChanging("i4");
                // i4 is a nullable long, unlike the non-nullable int fields elsewhere in this
                // file, so null is valid and is the initial value.
                this._i4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i4");
            }
        }
        private global::System.Nullable<long> _i4;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> s18
        {
            get
            {
                return _s18;
            }
            set
            {
                ReportPropertyChanging("s18");
                // s18 is a nullable short, so values outside the Int16 range cannot be assigned
                // without an explicit cast at the call site.
                this._s18 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s18");
            }
        }
        private global::System.Nullable<short> _s18;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> i1
        {
            get
            {
                return _i1;
            }
            set
            {
                ReportPropertyChanging("i1");
                // In this type i1 is Nullable<int>, while vwCustomReportingSystemDowntime declares
                // an i1 of non-nullable int. Code copying between the two must decide what a null
                // here becomes.
                this._i1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i1");
            }
        }
        private global::System.Nullable<int> _i1;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> s25
        {
            get
            {
                return _s25;
            }
            set
            {
                ReportPropertyChanging("s25");
                // s25 is a nullable long with the usual unconditional notifications.
                this._s25 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s25");
            }
        }
        private global::System.Nullable<long> _s25;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> s26
        {
            get
            {
                return _s26;
            }
            set
            {
                ReportPropertyChanging("s26");
                // s26 is a nullable bool, so it has three states (true, false, null), unlike the
                // non-nullable s105.
                this._s26 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s26");
            }
        }
        private global::System.Nullable<bool> _s26;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> s24
        {
            get
            {
                return _s24;
            }
            set
            {
                ReportPropertyChanging("s24");
                // s24 is a nullable DateTime that stays null until it is assigned.
                this._s24 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s24");
            }
        }
        private global::System.Nullable<global::System.DateTime> _s24;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> s28
        {
            get
            {
                return _s28;
            }
            set
            {
                ReportPropertyChanging("s28");
                // s28 is a nullable DateTime with the same handling as s24.
                this._s28 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s28");
            }
        }
        private global::System.Nullable<global::System.DateTime> _s28;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> s27
        {
            get
            {
                return _s27;
            }
            set
            {
                ReportPropertyChanging("s27");
                // s27 is another three-state nullable bool, and it raises notifications even when
                // the value does not change.
                this._s27 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s27");
            }
        }
        private global::System.Nullable<bool> _s27;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> s23
        {
            get
            {
                return _s23;
            }
            set
            {
                ReportPropertyChanging("s23");
                // s23 is a nullable int, not a short or a long, so callers must keep its range
                // separate from s18 and s25.
                this._s23 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s23");
            }
        }
        private global::System.Nullable<int> _s23;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s22
        {
            get
            {
                return _s22;
            }
            set
            {
                ReportPropertyChanging("s22");
                // s22 accepts null through the true flag, and XmlSerializer writes a nil element
                // for it when it is null.
                this._s22 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s22");
            }
        }
        private string _s22;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s19
        {
            get
            {
                return _s19;
            }
            set
            {
                ReportPropertyChanging("s19");
                // s19 follows the same nullable string rules as s22.
                this._s19 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s19");
            }
        }
        private string _s19;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> s101
        {
            get
            {
                return _s101;
            }
            set
            {
                ReportPropertyChanging("s101");
                // s101 is a nullable DateTime with no guard.
                this._s101 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s101");
            }
        }
        private global::System.Nullable<global::System.DateTime> _s101;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s102
        {
            get
            {
                return _s102;
            }
            set
            {
                ReportPropertyChanging("s102");
                // s102, s103 and s104 are nullable strings with identical handling. Only the
                // property name passed to the notifications differs, and that name must match the
                // property, or the tracker will reject the member.
                this._s102 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s102");
            }
        }
        private string _s102;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s103
        {
            get
            {
                return _s103;
            }
            set
            {
                ReportPropertyChanging("s103");
                // The string literal passed to both notifications has to match this property's
                // name, as in each setter here.
                this._s103 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s103");
            }
        }
        private string _s103;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s104
        {
            get
            {
                return _s104;
            }
            set
            {
                ReportPropertyChanging("s104");
                // s104 accepts null like the other nullable strings.
                this._s104 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s104");
            }
        }
        private string _s104;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool s105
        {
            get
            {
                return _s105;
            }
            set
            {
                ReportPropertyChanging("s105");
                // s105 is a non-nullable bool outside the key, so every assignment reports a
                // change even when the value is the same.
                this._s105 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s105");
            }
        }
        private bool _s105;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int s106
        {
            get
            {
                return _s106;
            }
            set
            {
                ReportPropertyChanging("s106");
                // s106 is a required int outside the key; the factory sets it, and its setter
                // reports every assignment.
                this._s106 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s106");
            }
        }
        private int _s106;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s1
        {
            get
            {
                return _s1;
            }
            set
            {
                ReportPropertyChanging("s1");
                // s1 matches the nullable string s1 of vwCustomReportingSystemDowntime, with the
                // same null-permitting flag.
                this._s1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s1");
            }
        }
        private string _s1;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s2
        {
            get
            {
                return _s2;
            }
            set
            {
                ReportPropertyChanging("s2");
                // As in the first type, s2 rejects null with a ConstraintException after
                // ReportPropertyChanging has already been raised.
                this._s2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s2");
            }
        }
        private string _s2;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s3
        {
            get
            {
                return _s3;
            }
            set
            {
                ReportPropertyChanging("s3");
                this._s3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s3");
            }
        }
        private string _s3;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime s5
        {
            get
            {
                return _s5;
            }
            set
            {
                ReportPropertyChanging("s5");
                // s5 is a required DateTime; if the factory were bypassed, it would keep
                // DateTime.MinValue.
                this._s5 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s5");
            }
        }
        private global::System.DateTime _s5;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> s6
        {
            get
            {
                return _s6;
            }
            set
            {
                ReportPropertyChanging("s6");
                // s6 is a nullable DateTime, and null is allowed.
                this._s6 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s6");
            }
        }
        private global::System.Nullable<global::System.DateTime> _s6;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s7
        {
            get
            {
                return _s7;
            }
            set
            {
                ReportPropertyChanging("s7");
                // s7 accepts null and writes a nil element under XmlSerializer.
                this._s7 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s7");
            }
        }
        private string _s7;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> s4
        {
            get
            {
                return _s4;
            }
            set
            {
                ReportPropertyChanging("s4");
                // s4 is a nullable DateTime and is the last mapped non-key property of this type.
                this._s4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s4");
            }
        }
        private global::System.Nullable<global::System.DateTime> _s4;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid g1
        {
            get
            {
                return _g1;
            }
            set
            {
                // The guard protects the key: reporting a change to g1 on a tracked, non-added
                // entity throws, so rewriting the current Guid must stay silent. The XmlIgnore
                // above keeps g1 out of XmlSerializer output, while DataMember still includes it
                // for DataContractSerializer.
                if (_g1 != value)
                {
                    ReportPropertyChanging("g1");
                    this._g1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("g1");
                }
            }
        }
        /// <summary>
        /// The default is Guid.Empty, the value the guard compares against before the factory
        /// assigns a key.
        /// </summary>
        private global::System.Guid _g1;

        #endregion
    
        #region Non-EDM Properties
    
        /// <summary>
        /// d2, d56, d70 and L are unmapped auto-properties with no change notifications and no
        /// DataMember, so the DataContractSerializer skips them, while XmlSerializer writes them.
        /// </summary>
        public string d2 { get; set; }
    
        public string d56 { get; set; }
    
        /// <summary>
        /// d70 defaults to false, and nothing in this class sets it.
        /// </summary>
        public bool d70 { get; set; }
    
        public bool L { get; set; }
    
        #endregion
        /// <summary>
        /// Same hiding behaviour as in vwCustomReportingSystemDowntime: it returns null, ignores
        /// assignments and is excluded from XML and SOAP output, while the inherited key stays
        /// reachable through EntityObject.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.EntityKey EntityKey
        {
            get
            {
                return null;
            }
            set
            {
            }
        }      
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="vwCustomReportingVoicemailTagsMain")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class vwCustomReportingVoicemailTagsMain : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new vwCustomReportingVoicemailTagsMain object.
        /// </summary>
        /// <param name="callListID">Initial value of the CallListID property.</param>
        /// <param name="isAnswered">Initial value of the IsAnswered property.</param>
        /// <param name="isLost">Initial value of the IsLost property.</param>
        public static vwCustomReportingVoicemailTagsMain CreatevwCustomReportingVoicemailTagsMain(long callListID, bool isAnswered, int isLost)
        {
            // This type's key has three members (CallListID, IsAnswered and IsLost), and the
            // factory requires all three. For example, (42, true, 0) sets CallListID to 42 and
            // IsAnswered to true, and it leaves IsLost at 0 without notifications, because 0
            // equals the default.
            vwCustomReportingVoicemailTagsMain vwCustomReportingVoicemailTagsMain = new vwCustomReportingVoicemailTagsMain();
            vwCustomReportingVoicemailTagsMain.CallListID = callListID;
            // IsAnswered starts false, so passing false skips the setter's notifications because
            // of the key guard.
            vwCustomReportingVoicemailTagsMain.IsAnswered = isAnswered;
            vwCustomReportingVoicemailTagsMain.IsLost = isLost;
            return vwCustomReportingVoicemailTagsMain;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long CallListID
        {
            get
            {
                return _CallListID;
            }
            set
            {
                // Each of the three key setters has this guard, because reporting a change to any
                // key member of a tracked entity throws an InvalidOperationException.
                if (_CallListID != value)
                {
                    ReportPropertyChanging("CallListID");
                    this._CallListID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallListID");
                }
            }
        }
        /// <summary>
        /// The default is 0; there is no DataMember exclusion or XmlIgnore here, so both
        /// serializers include the key.
        /// </summary>
        private long _CallListID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CallDateTime
        {
            get
            {
                return _CallDateTime;
            }
            set
            {
                ReportPropertyChanging("CallDateTime");
                // CallDateTime is nullable and not part of the key, so it stays null unless it is
                // set and reports every assignment.
                this._CallDateTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallDateTime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _CallDateTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CallFlowName
        {
            get
            {
                return _CallFlowName;
            }
            set
            {
                ReportPropertyChanging("CallFlowName");
                // CallFlowName, CLI and DDI accept null through the true flag. They have no
                // XmlElement attribute with IsNullable, so XmlSerializer omits their elements when
                // they are null instead of writing nil.
                this._CallFlowName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CallFlowName");
            }
        }
        private string _CallFlowName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CLI
        {
            get
            {
                return _CLI;
            }
            set
            {
                ReportPropertyChanging("CLI");
                // CLI follows the same rules as CallFlowName.
                this._CLI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CLI");
            }
        }
        private string _CLI;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DDI
        {
            get
            {
                return _DDI;
            }
            set
            {
                ReportPropertyChanging("DDI");
                // DDI follows the same rules as CallFlowName.
                this._DDI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DDI");
            }
        }
        private string _DDI;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAnswered
        {
            get
            {
                return _IsAnswered;
            }
            set
            {
                // IsAnswered is part of the composite key, so the guard stops a same-value
                // assignment from reaching ReportPropertyChanging, which would throw on a tracked
                // entity.
                if (_IsAnswered != value)
                {
                    ReportPropertyChanging("IsAnswered");
                    this._IsAnswered = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsAnswered");
                }
            }
        }
        private bool _IsAnswered;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IsLost
        {
            get
            {
                return _IsLost;
            }
            set
            {
                // IsLost is an int key member, not a bool, so any int value is accepted. The guard
                // compares against the current number, starting from 0.
                if (_IsLost != value)
                {
                    ReportPropertyChanging("IsLost");
                    this._IsLost = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsLost");
                }
            }
        }
        /// <summary>
        /// This type declares neither unmapped properties nor its own EntityKey, so reads of
        /// EntityKey reach the inherited implementation.
        /// </summary>
        private int _IsLost;

        #endregion
    }

    #endregion
}
