/*
 * Defines one flat record that is both an Entity Framework entity of the CCRModel type
 * vwCustomReportingState and a carrier for report figures computed elsewhere. The mapped scalar
 * properties send every write through ReportPropertyChanging, StructuralObject.SetValidValue and
 * ReportPropertyChanged, so an attached object context sees each change. The unmapped
 * auto-properties are filled by the Assign methods. Each Assign method reads one statistics
 * interface and stores either raw counts or durations turned into culture-specific text by
 * TimespanFormatter. Queue and agent variants of the same statistics write to separate property
 * sets, so one instance can hold both, while calling the same method again replaces the values it
 * wrote before.
 */
namespace CCRCustomReportingService
{

using System;
using System.Data.Objects.DataClasses;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;


/// <summary>
/// EdmEntityType binds this class to the conceptual model type by namespace and name, which lets
/// the object context materialise rows into it. Because DataContract is present,
/// DataContractSerializer writes only members marked DataMember, so the auto-properties further
/// down never appear in that output. IsReference=true makes that serializer keep object identity,
/// writing a repeated instance once and referring back to it instead of copying it. XmlSerializer
/// ignores DataContract and writes every public read-write property not marked XmlIgnore.
/// </summary>
[Serializable()]
[EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="vwCustomReportingState")]
[DataContract(IsReference=true)]
public class vwCustomReportingState : EntityObject, ICustomReportingCall, ICustomReportingState, ICustomReportingQueue, ICustomReportingAgent
{
    #region Factory Method
    
    /// <summary>
    /// Create a new vwCustomReportingState object.
    /// </summary>
    /// <param name="i5">Initial value of the i5 property.</param>
    /// <param name="s36">Initial value of the s36 property.</param>
    /// <param name="s31">Initial value of the s31 property.</param>
    public static vwCustomReportingState CreatevwCustomReportingState(global::System.Int64 i5, global::System.Int16 s36, global::System.DateTime s31)
    {
        // Sets exactly the three properties declared IsNullable=false (i5, s36, s31); every other
        // mapped property starts null. The object initializer goes through the setters, so each
        // assignment raises change notifications, except that i5 stays silent when passed 0,
        // because its guard compares against the field's default of 0 and finds no change.
        return new vwCustomReportingState() { i5 = i5, s36 = s36, s31 = s31 };
    }

    #endregion
    #region Primitive Properties
    
   

    /// <summary>
    /// Every string property below follows this pattern: a private backing field, DataMember for
    /// data-contract output, EdmScalarProperty for the model mapping, and
    /// XmlElement(IsNullable=true) so that a null value is written as an element marked nil instead
    /// of being left out.
    /// </summary>
    private String _s12;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [XmlElement( IsNullable = true)]
    public String s12
    {
        get { return _s12; }
        // The order matters to the change tracker: ReportPropertyChanging runs while the old value
        // is still in the field, so it can be kept as the original, and ReportPropertyChanged runs
        // only after the new value is stored. Unlike i5, there is no equality check, so assigning
        // the same value again still raises both notifications.
        set
        {
            this.ReportPropertyChanging("s12");
            // Passing true tells SetValidValue that the property is nullable, so null is accepted
            // and stored as is instead of rejected as a constraint violation.
            _s12 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s12");
        }
    }

    private String _s13;
    [XmlElement( IsNullable = true)]
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public String s13
    {
        get { return _s13; }
        set
        {
            this.ReportPropertyChanging("s13");
            _s13 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s13");
        }
    }

    private String _s14;
    [XmlElement( IsNullable = true)]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public String s14
    {
        get { return _s14; }
        set
        {
            this.ReportPropertyChanging("s14");
            _s14 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s14");
        }
    }

    private String _s15;
    [DataMember()]
    [XmlElement( IsNullable = true)]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public String s15
    {
        get { return _s15; }
        set
        {
            this.ReportPropertyChanging("s15");
            _s15 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s15");
        }
    }

    /// <summary>
    /// This is the first of the nullable DateTime properties. Like the other nullable value-type
    /// properties, it has no XmlElement attribute, and the SetValidValue overload it uses takes a
    /// Nullable value, so null passes straight through.
    /// </summary>
    private Nullable<global::System.DateTime> _s16;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public Nullable<global::System.DateTime> s16
    {
        get { return _s16; }
        set
        {
            this.ReportPropertyChanging("s16");
            // SetValidValue has no nullability flag for value types, because a Nullable value
            // already carries whether it is set.
            _s16 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s16");
        }
    }

    private Nullable<global::System.DateTime> _s17;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public Nullable<global::System.DateTime> s17
    {
        get { return _s17; }
        set
        {
            this.ReportPropertyChanging("s17");
            _s17 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s17");
        }
    }

    /// <summary>
    /// i5 is the only property declared EntityKeyProperty=true, which makes it the identity Entity
    /// Framework uses for this entity type. It is also non-nullable.
    /// </summary>
    private global::System.Int64 _i5;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    public global::System.Int64 i5
    {
        get { return _i5; }
        set
        {
            // This is the only mapped setter with an equality guard. Assigning the current value
            // is a no-op, so no change notifications are raised for the key, and the factory's
            // assignment of 0 to a new instance is skipped. Any different value still goes through
            // ReportPropertyChanging for a key property.
            if (_i5 != value)
            {
                this.ReportPropertyChanging("i5");
                _i5 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("i5");
            }
        }
    }

    private String _s29;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [XmlElement( IsNullable = true)]
    [DataMember()]
    public String s29
    {
        get { return _s29; }
        set
        {
            this.ReportPropertyChanging("s29");
            _s29 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s29");
        }
    }

    private String _s30;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    [XmlElement( IsNullable = true)]
    public String s30
    {
        get { return _s30; }
        set
        {
            this.ReportPropertyChanging("s30");
            _s30 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s30");
        }
    }

    /// <summary>
    /// s36 is a non-nullable Int16, so its setter uses the plain value overload and always holds a
    /// number, 0 on a newly constructed instance unless the factory sets it.
    /// </summary>
    private global::System.Int16 _s36;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    public global::System.Int16 s36
    {
        get { return _s36; }
        set
        {
            this.ReportPropertyChanging("s36");
            _s36 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s36");
        }
    }

    /// <summary>
    /// s31 is the one non-nullable DateTime. An instance built with the parameterless constructor
    /// and never given a value holds default(DateTime), not null, so callers cannot tell "unset"
    /// from that value.
    /// </summary>
    private global::System.DateTime _s31;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMember()]
    public global::System.DateTime s31
    {
        get { return _s31; }
        set
        {
            this.ReportPropertyChanging("s31");
            _s31 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s31");
        }
    }

    /// <summary>
    /// s32 is nullable like s16 and s17 and is written through the same three-step setter.
    /// </summary>
    private Nullable<global::System.DateTime> _s32;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.DateTime> s32
    {
        get { return _s32; }
        set
        {
            this.ReportPropertyChanging("s32");
            _s32 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s32");
        }
    }

    private String _s33;
    [DataMember()]
    [XmlElement( IsNullable = true)]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public String s33
    {
        get { return _s33; }
        set
        {
            this.ReportPropertyChanging("s33");
            _s33 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s33");
        }
    }

    /// <summary>
    /// s34, s35 and s18 are nullable Int16 values, s23 and the i-prefixed integers are nullable
    /// Int32 or Int64, and s26 and s27 are nullable booleans. All of them pass null through
    /// SetValidValue unchanged.
    /// </summary>
    private Nullable<global::System.Int16> _s34;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public Nullable<global::System.Int16> s34
    {
        get { return _s34; }
        set
        {
            this.ReportPropertyChanging("s34");
            _s34 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s34");
        }
    }

    private Nullable<global::System.Int16> _s35;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.Int16> s35
    {
        get { return _s35; }
        set
        {
            this.ReportPropertyChanging("s35");
            _s35 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s35");
        }
    }

    /// <summary>
    /// s8 through s11 repeat the string and nullable DateTime patterns shown above. The only
    /// differences between these properties are the order of their attributes, which has no effect
    /// on behaviour.
    /// </summary>
    private String _s8;
    [XmlElement( IsNullable = true)]
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public String s8
    {
        get { return _s8; }
        set
        {
            this.ReportPropertyChanging("s8");
            _s8 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s8");
        }
    }

    private Nullable<global::System.DateTime> _s9;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public Nullable<global::System.DateTime> s9
    {
        get { return _s9; }
        set
        {
            this.ReportPropertyChanging("s9");
            _s9 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s9");
        }
    }

    private Nullable<global::System.DateTime> _s10;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.DateTime> s10
    {
        get { return _s10; }
        set
        {
            this.ReportPropertyChanging("s10");
            _s10 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s10");
        }
    }

    private String _s11;
    [XmlElement( IsNullable = true)]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public String s11
    {
        get { return _s11; }
        set
        {
            this.ReportPropertyChanging("s11");
            _s11 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s11");
        }
    }

    private Nullable<global::System.Int16> _s18;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.Int16> s18
    {
        get { return _s18; }
        set
        {
            this.ReportPropertyChanging("s18");
            _s18 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s18");
        }
    }

    private String _s19;
    [DataMember()]
    [XmlElement( IsNullable = true)]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public String s19
    {
        get { return _s19; }
        set
        {
            this.ReportPropertyChanging("s19");
            _s19 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s19");
        }
    }

    private String _s20;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    [XmlElement( IsNullable = true)]
    public String s20
    {
        get { return _s20; }
        set
        {
            this.ReportPropertyChanging("s20");
            _s20 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s20");
        }
    }

    private String _s21;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [XmlElement( IsNullable = true)]
    [DataMember()]
    public String s21
    {
        get { return _s21; }
        set
        {
            this.ReportPropertyChanging("s21");
            _s21 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s21");
        }
    }

    private String _s22;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    [XmlElement( IsNullable = true)]
    public String s22
    {
        get { return _s22; }
        set
        {
            this.ReportPropertyChanging("s22");
            _s22 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s22");
        }
    }

    /// <summary>
    /// s23 is a nullable Int32, and s25 further down is a nullable Int64. Both use the value-type
    /// SetValidValue overload, so they keep no nullability flag of their own.
    /// </summary>
    private Nullable<global::System.Int32> _s23;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.Int32> s23
    {
        get { return _s23; }
        set
        {
            this.ReportPropertyChanging("s23");
            _s23 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s23");
        }
    }

    private Nullable<global::System.DateTime> _s24;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public Nullable<global::System.DateTime> s24
    {
        get { return _s24; }
        set
        {
            this.ReportPropertyChanging("s24");
            _s24 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s24");
        }
    }

    private Nullable<global::System.Int64> _s25;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.Int64> s25
    {
        get { return _s25; }
        set
        {
            this.ReportPropertyChanging("s25");
            _s25 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s25");
        }
    }

    /// <summary>
    /// s26 and s27 are nullable booleans, so they can be true, false or null. A null value is
    /// written to the data contract as a nil member.
    /// </summary>
    private Nullable<global::System.Boolean> _s26;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.Boolean> s26
    {
        get { return _s26; }
        set
        {
            this.ReportPropertyChanging("s26");
            _s26 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s26");
        }
    }

    private Nullable<global::System.Boolean> _s27;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.Boolean> s27
    {
        get { return _s27; }
        set
        {
            this.ReportPropertyChanging("s27");
            _s27 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s27");
        }
    }

    private Nullable<global::System.DateTime> _s28;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public Nullable<global::System.DateTime> s28
    {
        get { return _s28; }
        set
        {
            this.ReportPropertyChanging("s28");
            _s28 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s28");
        }
    }

    /// <summary>
    /// s1 to s7 follow the same string and nullable DateTime patterns as the earlier properties.
    /// </summary>
    private String _s1;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    [XmlElement( IsNullable = true)]
    public String s1
    {
        get { return _s1; }
        set
        {
            this.ReportPropertyChanging("s1");
            _s1 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s1");
        }
    }

    private String _s2;
    [DataMember()]
    [XmlElement( IsNullable = true)]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public String s2
    {
        get { return _s2; }
        set
        {
            this.ReportPropertyChanging("s2");
            _s2 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s2");
        }
    }

    private String _s3;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    [XmlElement( IsNullable = true)]
    public String s3
    {
        get { return _s3; }
        set
        {
            this.ReportPropertyChanging("s3");
            _s3 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s3");
        }
    }

    private Nullable<global::System.DateTime> _s4;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.DateTime> s4
    {
        get { return _s4; }
        set
        {
            this.ReportPropertyChanging("s4");
            _s4 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s4");
        }
    }

    private Nullable<global::System.DateTime> _s5;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.DateTime> s5
    {
        get { return _s5; }
        set
        {
            this.ReportPropertyChanging("s5");
            _s5 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s5");
        }
    }

    private Nullable<global::System.DateTime> _s6;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.DateTime> s6
    {
        get { return _s6; }
        set
        {
            this.ReportPropertyChanging("s6");
            _s6 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("s6");
        }
    }

    private String _s7;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    [XmlElement( IsNullable = true)]
    public String s7
    {
        get { return _s7; }
        set
        {
            this.ReportPropertyChanging("s7");
            _s7 = StructuralObject.SetValidValue(value, true);
            this.ReportPropertyChanged("s7");
        }
    }

    /// <summary>
    /// i1 to i4 are nullable integers and are mapped and tracked like the s-prefixed properties. Of
    /// these and i5, only i5 is part of the entity key.
    /// </summary>
    private Nullable<global::System.Int32> _i2;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.Int32> i2
    {
        get { return _i2; }
        set
        {
            this.ReportPropertyChanging("i2");
            _i2 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("i2");
        }
    }

    private Nullable<global::System.Int64> _i4;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.Int64> i4
    {
        get { return _i4; }
        set
        {
            this.ReportPropertyChanging("i4");
            _i4 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("i4");
        }
    }

    private Nullable<global::System.Int32> _i1;
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMember()]
    public Nullable<global::System.Int32> i1
    {
        get { return _i1; }
        set
        {
            this.ReportPropertyChanging("i1");
            _i1 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("i1");
        }
    }

    private Nullable<global::System.Int32> _i3;
    [DataMember()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<global::System.Int32> i3
    {
        get { return _i3; }
        set
        {
            this.ReportPropertyChanging("i3");
            _i3 = StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("i3");
        }
    }

    /// <summary>
    /// From here on the properties are plain auto-properties. They have no EdmScalarProperty, so
    /// Entity Framework neither loads nor saves them, and no DataMember, so DataContractSerializer
    /// skips them. XmlSerializer still writes them because they are public read-write. They raise
    /// no change notifications, so setting them never marks the entity as modified.
    /// </summary>
    [XmlElement( IsNullable = true)]
    public String d2 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d4 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d52 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d20 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d21 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d22 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d23 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d24 { get; set; }
   
    [XmlElement( IsNullable = true)]
    public String d25 { get; set; }

    /// <summary>
    /// d30 and d31 are longs without XML attributes. Nothing in this class assigns them, so they
    /// stay 0 unless set from outside the class.
    /// </summary>
    public long d30 { get; set; }
    public long d31 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d1 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d5 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d6 { get; set; }

    [XmlElement( IsNullable = true)]
    public String d58 { get; set; }
    
    /// <summary>
    /// The strings c70 to c92 and d54 to d61 are not assigned by any method in this class and stay
    /// null until set from outside. While null, each one appears in XML as a nil element.
    /// </summary>
    [XmlElement( IsNullable = true)]
    public String c70 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c71 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c72 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c73 { get; set; }
    [XmlElement(IsNullable = true)]
    public String c75 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c76 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c78 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c79 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c92 { get; set; }
    [XmlElement( IsNullable = true)]
    public String d54 { get; set; }
    [XmlElement( IsNullable = true)]
    public String d55 { get; set; }
    [XmlElement( IsNullable = true)]
    public String d56 { get; set; }
    [XmlElement( IsNullable = true)]
    public String d57 { get; set; }
    [XmlElement( IsNullable = true)]
    public String d62 { get; set; }
    [XmlElement( IsNullable = true)]
    public String d60 { get; set; }
    [XmlElement( IsNullable = true)]
    public String d61 { get; set; }

    /// <summary>
    /// These eleven counts are written only by AssignQueueBasicStatistics. Their order follows the
    /// order in which that method reads from IBasicStatistics, from CallsTotal to CallsTransferred.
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
    /// These counts are written by AssignAgentBasicStatistics, using the same source properties as
    /// the queue set above. c18 and c19 are marked XmlIgnore, so they are set but left out of XML
    /// output, while all the queue counts are written.
    /// </summary>
    public long c11 { get; set; }
    public long c12 { get; set; }
    public long c13 { get; set; }
    public long c14 { get; set; }
    public long c15 { get; set; }
    public long c16 { get; set; }
    public long c17 { get; set; }
    [XmlIgnore]
    public long c18 { get; set; }
    [XmlIgnore]
    public long c19 { get; set; }
    public long c96 { get; set; }
    public long c97 { get; set; }

    /// <summary>
    /// These ten strings hold the queue durations that AssignQueueTimeStatistics has already
    /// formatted. They are text, not numbers, so anything that sorts or adds them sees the
    /// formatted form.
    /// </summary>
    [XmlElement( IsNullable = true)]
    public String c29 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c30 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c31 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c32 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c33 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c34 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c35 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c36 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c37 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c38 { get; set; }
 
    /// <summary>
    /// These are the agent counterparts of c29 to c38, written by AssignAgentTimeStatistics in the
    /// same order of source durations.
    /// </summary>
    [XmlElement( IsNullable = true)]
    public String c39 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c40 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c41 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c42 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c43 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c44 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c45 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c46 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c47 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c48 { get; set; }
    
    /// <summary>
    /// This is the queue threshold set. c61 and c62 are counts, c84 and c85 are counts left out of
    /// XML, c86 is the average answer time kept as raw seconds in a double, and c87 is the average
    /// abandon time stored as formatted text.
    /// </summary>
    public long c61 { get; set; }
    public long c62 { get; set; }
    [XmlIgnore]
    public long c84 { get; set; }
    [XmlIgnore]
    public long c85 { get; set; }
    public double c86 { get; set; }
    [XmlElement( IsNullable = true)]
    public String c87 { get; set; }

    /// <summary>
    /// This is the agent threshold set. It has no lost-threshold count and no abandon time, and c80
    /// and c81 are again left out of XML, while c82 keeps the raw double seconds.
    /// </summary>
    public long c63 { get; set; }
    [XmlIgnore]
    public long c80 { get; set; }
    [XmlIgnore]
    public long c81 { get; set; }
    public double c82 { get; set; }

    /// <summary>
    /// These properties are written by AssignAgentTimecardStatistics. c100, c101 and c105 to c110
    /// are formatted duration strings, and the rest are numbers. None of these strings has
    /// XmlElement(IsNullable=true), so XmlSerializer omits a null one instead of writing a nil
    /// element.
    /// </summary>
    public String c100 { get; set; }
    public String c101 { get; set; }
    public long c102 { get; set; }
    public long c103 { get; set; }
    public long c104 { get; set; }
    public String c105 { get; set; }
    public String c106 { get; set; }
    public String c107 { get; set; }
    public String c108 { get; set; }
    public String c109 { get; set; }
    public String c110 { get; set; }
    public double c111 { get; set; }
    public long c112 { get; set; }
    public long c113 { get; set; }
    public long c114 { get; set; }
    public long c115 { get; set; }
    public long c116 { get; set; }

    /// <summary>
    /// These are the agent interval buckets: seven answer buckets (c134 to c140) and seven lost
    /// buckets (c141 to c147). Only the answer buckets reach XML, because every lost bucket is
    /// marked XmlIgnore.
    /// </summary>
    public long c134 { get; set; }
    public long c135 { get; set; }
    public long c136 { get; set; }
    public long c137 { get; set; }
    public long c138 { get; set; }
    public long c139 { get; set; }
    public long c140 { get; set; }
    [XmlIgnore]
    public long c141 { get; set; }
    [XmlIgnore]
    public long c142 { get; set; }
    [XmlIgnore]
    public long c143 { get; set; }
    [XmlIgnore]
    public long c144 { get; set; }
    [XmlIgnore]
    public long c145 { get; set; }
    [XmlIgnore]
    public long c146 { get; set; }
    [XmlIgnore]
    public long c147 { get; set; }

    /// <summary>
    /// These are the queue interval buckets, in the same order as the agent set. Here both the
    /// answer buckets (c148 to c154) and the lost buckets (c155 to c161) are written to XML.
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
    /// c177 is written only by AssignAgentOutgoingStatistics.
    /// </summary>
    public long c177 { get; set; }

    /// <summary>
    /// The floats d40 to d43 and d65 and the strings d50 and d51 are not assigned anywhere in this
    /// class.
    /// </summary>
    public float d40 { get; set; }
    public float d41 { get; set; }
    public float d42 { get; set; }
    public float d43 { get; set; }
    public float d65 { get; set; }
    [XmlElement( IsNullable = true)]
    public String d50 { get; set; }
    [XmlElement( IsNullable = true)]
    public String d51 { get; set; }

    /// <summary>
    /// L is a plain boolean that defaults to false. It is neither mapped nor in the data contract,
    /// but XmlSerializer writes it.
    /// </summary>
    public bool L { get; set; }

    /// <summary>
    /// This declaration hides the EntityKey inherited from EntityObject rather than overriding it.
    /// Code that reads it through a variable typed as vwCustomReportingState gets null, and any
    /// value assigned there is discarded. Code that reaches it through the base type or an Entity
    /// Framework interface uses the inherited implementation. XmlIgnore and SoapIgnore keep it out
    /// of XML and SOAP output.
    /// </summary>
    [XmlIgnore()]
    [SoapIgnore()]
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
    #endregion

    /// <summary>
    /// Copies the eleven basic call counts straight into c2 to c10, c94 and c95 without changing
    /// them. There is no null check, so a null argument throws on the first read, before any
    /// property has been written.
    /// </summary>
    public void AssignQueueBasicStatistics(
        Galdevia.CCR.CustomReporting.BusinessLogic.IBasicStatistics basicStatistics)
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
    /// Each duration is read as seconds, turned into a TimeSpan and formatted with the given
    /// culture. For example, 90 seconds becomes a TimeSpan of one minute thirty seconds before
    /// Format renders it. TimeSpan.FromSeconds throws on NaN or on values beyond the TimeSpan
    /// range, and because the assignments run one after another, a failure partway leaves the
    /// earlier properties already updated.
    /// </summary>
    public void AssignQueueTimeStatistics(
        Galdevia.CCR.CustomReporting.BusinessLogic.ITimeStatistics timeStatistics,
        System.Globalization.CultureInfo culture)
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
    /// Stores the queue threshold figures. Counts are copied as they are, average answer time stays
    /// a numeric value in seconds, and only average abandon time is passed through
    /// TimespanFormatter with the culture.
    /// </summary>
    public void AssignQueueThresholdDependantStatistics(
        Galdevia.CCR.CustomReporting.BusinessLogic.IThresholdDependantStatistics thresholdDependantStatistics,
        System.Globalization.CultureInfo culture)
    {
        c61 = thresholdDependantStatistics.CallsWithinAnswerThreshold;
        c62 = thresholdDependantStatistics.CallsWithinLostThreshold;
        c84 = thresholdDependantStatistics.CallsAnsweredByQueue;
        c85 = thresholdDependantStatistics.CallsOverflowAnswered;
        c86 = thresholdDependantStatistics.AverageAnswerTimeSeconds;
        c87 = Galdevia.CCR.CustomReporting.BusinessLogic.TimespanFormatter.Format(TimeSpan.FromSeconds(thresholdDependantStatistics.AverageAbandonTimeSeconds), culture);
    }

    /// <summary>
    /// Mirrors AssignQueueBasicStatistics into the agent set c11 to c19, c96 and c97. The same
    /// IBasicStatistics instance can be passed to both methods without either overwriting the
    /// other's values.
    /// </summary>
    public void AssignAgentBasicStatistics(
        Galdevia.CCR.CustomReporting.BusinessLogic.IBasicStatistics basicStatistics)
    {
        c11 = basicStatistics.CallsTotal;
        c12 = basicStatistics.CallsCustomer;
        c13 = basicStatistics.CallsPresented;
        c14 = basicStatistics.CallsAnswered;
        c15 = basicStatistics.CallsLost;
        c16 = basicStatistics.CallsRefused;
        c17 = basicStatistics.CallsRoutedToVoicemail;
        c18 = basicStatistics.CallsOverflowAnswered;
        c19 = basicStatistics.CallsOverflowLost;
        c96 = basicStatistics.CallsRoutedToOther;
        c97 = basicStatistics.CallsTransferred;
    }

    /// <summary>
    /// This is the agent counterpart of AssignQueueTimeStatistics. It reads the same ten durations
    /// in the same order and writes them, formatted, to c39 to c48. The same overflow and
    /// partial-update behaviour applies.
    /// </summary>
    public void AssignAgentTimeStatistics(
        Galdevia.CCR.CustomReporting.BusinessLogic.ITimeStatistics timeStatistics,
        System.Globalization.CultureInfo culture)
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
    /// Reads four of the threshold figures for the agent set. CallsWithinLostThreshold and
    /// AverageAbandonTimeSeconds are not read here, so no property in this class holds them for
    /// agents.
    /// </summary>
    public void AssignAgentThresholdDependantStatistics(
        Galdevia.CCR.CustomReporting.BusinessLogic.IThresholdDependantStatistics thresholdDependantStatistics,
        System.Globalization.CultureInfo culture)
    {
        c63 = thresholdDependantStatistics.CallsWithinAnswerThreshold;
        c80 = thresholdDependantStatistics.CallsAnsweredByQueue;
        c81 = thresholdDependantStatistics.CallsOverflowAnswered;
        c82 = thresholdDependantStatistics.AverageAnswerTimeSeconds;
    }

    /// <summary>
    /// Mixes the two storage forms. Durations and averages of durations go through
    /// TimeSpan.FromSeconds and TimespanFormatter, while counts and AnswerTimeAverage are copied as
    /// numbers. For example, a ShiftDuration of 3600 becomes a one-hour TimeSpan before formatting,
    /// while an AnsweredCount of 12 is stored as 12.
    /// </summary>
    public void AssignAgentTimecardStatistics(
        Galdevia.CCR.CustomReporting.BusinessLogic.ITimecardStatistics timecardStatistics,
        System.Globalization.CultureInfo culture)
    {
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
        c111 = timecardStatistics.AnswerTimeAverage;
        c112 = timecardStatistics.APFWithinThreshold;
        c113 = timecardStatistics.APFTotalCount;
        c114 = timecardStatistics.APFLostBeforeThreshold;
        c115 = timecardStatistics.AnsweredWithinThreshold;
        c116 = timecardStatistics.AnsweredExternalNonQueue;
    }

    /// <summary>
    /// Copies the fourteen interval counts in a fixed order: the first answer interval, answer
    /// intervals two to six, the count above six, and then the same sequence for lost calls.
    /// Swapping any two lines would silently move a count into the wrong bucket.
    /// </summary>
    public void AssignAgentIntervalStatistics(
        Galdevia.CCR.CustomReporting.BusinessLogic.IIntervalStatistics intervalStatistics,
        System.Globalization.CultureInfo culture)
    {
        c134 = intervalStatistics.CallsWithinAnswerInterval;
        c135 = intervalStatistics.CallsWithin2AnswerInterval;
        c136 = intervalStatistics.CallsWithin3AnswerInterval;
        c137 = intervalStatistics.CallsWithin4AnswerInterval;
        c138 = intervalStatistics.CallsWithin5AnswerInterval;
        c139 = intervalStatistics.CallsWithin6AnswerInterval;
        c140 = intervalStatistics.CallsAbove6AnswerInterval;
        c141 = intervalStatistics.CallsWithinLostInterval;
        c142 = intervalStatistics.CallsWithin2LostInterval;
        c143 = intervalStatistics.CallsWithin3LostInterval;
        c144 = intervalStatistics.CallsWithin4LostInterval;
        c145 = intervalStatistics.CallsWithin5LostInterval;
        c146 = intervalStatistics.CallsWithin6LostInterval;
        c147 = intervalStatistics.CallsAbove6LostInterval;
    }

    /// <summary>
    /// Follows the same bucket order as AssignAgentIntervalStatistics but writes to c148 to c161.
    /// The queue lost buckets are not XmlIgnore, so all fourteen values reach XML.
    /// </summary>
    public void AssignQueueIntervalStatistics(
        Galdevia.CCR.CustomReporting.BusinessLogic.IIntervalStatistics intervalStatistics,
        System.Globalization.CultureInfo culture)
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
    /// Copies only CallsOutgoing into c177, as a single count with no formatting.
    /// </summary>
    public void AssignAgentOutgoingStatistics(
        Galdevia.CCR.CustomReporting.BusinessLogic.IOutgoingStatistics outgoingStatistics,
        System.Globalization.CultureInfo culture)
    {
        c177 = outgoingStatistics.CallsOutgoing;
    }
}
}
