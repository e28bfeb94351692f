/*
 * Declares the Entity Framework entity for the tblScheduledSuccessCodeLookup table of the CCRModel
 * model, a lookup pairing an Int16 key with a required name; its setters run the same tracked
 * sequence of hooks and notifications used by the other entities.
 */
namespace CCRCustomReportingService {
    using System;
    using System.Data.Objects.DataClasses;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblScheduledSuccessCodeLookup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblScheduledSuccessCodeLookup : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new tblScheduledSuccessCodeLookup object.
        /// </summary>
        /// <param name="successCodeId">Initial value of the SuccessCodeId property.</param>
        /// <param name="successCodeName">Initial value of the SuccessCodeName property.</param>
        public static tblScheduledSuccessCodeLookup CreatetblScheduledSuccessCodeLookup(global::System.Int16 successCodeId, global::System.String successCodeName) {
            // The new entity is detached; the fields start at 0 and null until the two setters
            // below assign them.
            tblScheduledSuccessCodeLookup tblScheduledSuccessCodeLookup = new tblScheduledSuccessCodeLookup();
            tblScheduledSuccessCodeLookup.SuccessCodeId = successCodeId;
            tblScheduledSuccessCodeLookup.SuccessCodeName = successCodeName;
            return tblScheduledSuccessCodeLookup;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 SuccessCodeId {
            get {
                return this._SuccessCodeId;
            }
            set {
                // Only a different key value runs the hooks and notifications, so the factory
                // called with 0 leaves the key untouched and silent.
                if (this._SuccessCodeId != value) {
                    this.SuccessCodeIdChanging(value);
                    this.ReportPropertyChanging("SuccessCodeId");
                    this._SuccessCodeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SuccessCodeId");
                    this.SuccessCodeIdChanged();
                }
            }
        }
        private global::System.Int16 _SuccessCodeId;
        partial void SuccessCodeIdChanging(global::System.Int16 value);
        partial void SuccessCodeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String SuccessCodeName {
            get {
                return this._SuccessCodeName;
            }
            set {
                this.SuccessCodeNameChanging(value);
                this.ReportPropertyChanging("SuccessCodeName");
                // The false argument marks the name non-nullable, so null throws instead of being
                // stored, after the Changing hook and ReportPropertyChanging have already run.
                this._SuccessCodeName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("SuccessCodeName");
                this.SuccessCodeNameChanged();
            }
        }
        /// <summary>
        /// Write through SuccessCodeName rather than this field, so the change tracker and
        /// listeners see the change.
        /// </summary>
        private global::System.String _SuccessCodeName;
        partial void SuccessCodeNameChanging(global::System.String value);
        partial void SuccessCodeNameChanged();
    }
}
