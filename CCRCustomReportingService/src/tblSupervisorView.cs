/*
 * Defines an Entity Framework entity for one supervisor view row in the CCRModel model, keyed by
 * ViewID. Every property setter follows the same three steps: report the change as about to
 * happen, store the value through StructuralObject.SetValidValue, then report it as done, so the
 * object context's change tracker can record old and new values. The class is partial and
 * data-contract serializable with IsReference=true, so repeated references to the same view
 * serialize once instead of being copied.
 */
namespace CCRCustomReportingService
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// A supervisor's view: the hunt groups, statistics and settings that other entities link to
    /// it through ViewID.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblSupervisorView")]
    public partial class tblSupervisorView : EntityObject
    {
        /// <summary>
        /// Backing fields like this one are written by the setters, which wrap each write in change
        /// notifications; assigning a field directly would skip change tracking, so the context
        /// would not see the entity as modified.
        /// </summary>
        private int _ViewID;

        /// <summary>
        /// ViewID is the only key property (EntityKeyProperty=true), and Entity Framework rejects
        /// changes to key values of an entity it already tracks, so set it before the entity is
        /// attached or added.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ViewID
        {
            get
            {
                return this._ViewID;
            }
            set
            {
                // ReportPropertyChanging has to run before the assignment and
                // ReportPropertyChanged after it, so the tracker sees the old value first and the
                // new value second.
                this.ReportPropertyChanging("ViewID");
                this._ViewID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ViewID");
            }
        }
        /// <summary>
        /// SupervisorID is not part of the key, so unlike ViewID it can be changed on a tracked
        /// entity.
        /// </summary>
        private int _SupervisorID;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int SupervisorID
        {
            get
            {
                return this._SupervisorID;
            }
            set
            {
                this.ReportPropertyChanging("SupervisorID");
                this._SupervisorID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SupervisorID");
            }
        }
        private string _Name;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The false argument marks Name as non-nullable, so assigning null throws a
                // constraint exception here rather than failing later at save time.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private bool _EnableAlarms;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool EnableAlarms
        {
            get
            {
                return this._EnableAlarms;
            }
            set
            {
                this.ReportPropertyChanging("EnableAlarms");
                this._EnableAlarms = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EnableAlarms");
            }
        }
        /// <summary>
        /// Nothing in this class limits IsDefault to one view per supervisor.
        /// </summary>
        private bool _IsDefault;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool IsDefault
        {
            get
            {
                return this._IsDefault;
            }
            set
            {
                this.ReportPropertyChanging("IsDefault");
                this._IsDefault = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDefault");
            }
        }
        /// <summary>
        /// HasSubTotal and HasTotal are independent flags; this class does not tie them together,
        /// so a view may have either, both or neither.
        /// </summary>
        private bool _HasSubTotal;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool HasSubTotal
        {
            get
            {
                return this._HasSubTotal;
            }
            set
            {
                this.ReportPropertyChanging("HasSubTotal");
                this._HasSubTotal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HasSubTotal");
            }
        }
        private bool _HasTotal;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool HasTotal
        {
            get
            {
                return this._HasTotal;
            }
            set
            {
                this.ReportPropertyChanging("HasTotal");
                this._HasTotal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HasTotal");
            }
        }
        /// <summary>
        /// Both alarm viewer type IDs are stored as short, and the setters accept any value in that
        /// range without checking it against a set of viewer types.
        /// </summary>
        private short _TopAlarmViewerTypeID;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short TopAlarmViewerTypeID
        {
            get
            {
                return this._TopAlarmViewerTypeID;
            }
            set
            {
                this.ReportPropertyChanging("TopAlarmViewerTypeID");
                this._TopAlarmViewerTypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TopAlarmViewerTypeID");
            }
        }
        private short _BottomAlarmViewerTypeID;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short BottomAlarmViewerTypeID
        {
            get
            {
                return this._BottomAlarmViewerTypeID;
            }
            set
            {
                this.ReportPropertyChanging("BottomAlarmViewerTypeID");
                this._BottomAlarmViewerTypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BottomAlarmViewerTypeID");
            }
        }
        /// <summary>
        /// CreateDate is non-nullable, so a value that is never assigned stays at
        /// DateTime.MinValue, the DateTime default.
        /// </summary>
        private DateTime _CreateDate;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public DateTime CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        /// <summary>
        /// DestroyDate is the only nullable column here; the nullable SetValidValue overload passes
        /// null through, which leaves the date unset.
        /// </summary>
        private DateTime? _DestroyDate;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public DateTime? DestroyDate
        {
            get
            {
                return this._DestroyDate;
            }
            set
            {
                this.ReportPropertyChanging("DestroyDate");
                this._DestroyDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DestroyDate");
            }
        }
    }
}
