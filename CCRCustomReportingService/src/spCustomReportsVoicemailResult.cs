/*
 * Holds one row of three call counts as an Entity Framework complex type in the CCRModel model.
 * The counts can be filled at once through the factory method or one by one through the setters.
 * Each setter announces the change, stores the validated value, then announces it again, so change
 * tracking and any owning entity see the edit. Unlike the time totals, these counts are 32-bit
 * integers.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CCRCustomReportingService
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsVoicemailResult")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class spCustomReportsVoicemailResult : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new spCustomReportsVoicemailResult object.
        /// </summary>
        /// <param name="callsTotalAnswered">Initial value of the CallsTotalAnswered property.</param>
        /// <param name="callsTotalLost">Initial value of the CallsTotalLost property.</param>
        /// <param name="callsTotalTriggered">Initial value of the CallsTotalTriggered property.</param>
        public static spCustomReportsVoicemailResult CreatespCustomReportsVoicemailResult(global::System.Int32 callsTotalAnswered, global::System.Int32 callsTotalLost, global::System.Int32 callsTotalTriggered)
        {
            // Fills every count through its setter, so notifications fire for each; example:
            // arguments 10, 2 and 12 leave CallsTotalAnswered 10, CallsTotalLost 2 and
            // CallsTotalTriggered 12.
            spCustomReportsVoicemailResult spCustomReportsVoicemailResult = new spCustomReportsVoicemailResult();
            spCustomReportsVoicemailResult.CallsTotalAnswered = callsTotalAnswered;
            spCustomReportsVoicemailResult.CallsTotalLost = callsTotalLost;
            spCustomReportsVoicemailResult.CallsTotalTriggered = callsTotalTriggered;
            return spCustomReportsVoicemailResult;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsTotalAnswered
        {
            get
            {
                // Returns the field with no notification; an unassigned count reads as 0.
                return _CallsTotalAnswered;
            }
            set
            {
                // Raised before the store, so a listener still sees the old value at this point.
                this.ReportPropertyChanging("CallsTotalAnswered");
                // For an int, validation accepts every value, including negatives, and returns it
                // unchanged.
                _CallsTotalAnswered = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CallsTotalAnswered");
            }
        }
        /// <summary>
        /// Backing field; writing it directly would skip both notifications.
        /// </summary>
        private global::System.Int32 _CallsTotalAnswered;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsTotalLost
        {
            get
            {
                return _CallsTotalLost;
            }
            set
            {
                this.ReportPropertyChanging("CallsTotalLost");
                // The stored count is not checked against the other two counts, so any combination
                // is accepted.
                _CallsTotalLost = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CallsTotalLost");
            }
        }
        private global::System.Int32 _CallsTotalLost;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsTotalTriggered
        {
            get
            {
                return _CallsTotalTriggered;
            }
            set
            {
                this.ReportPropertyChanging("CallsTotalTriggered");
                // The notification strings must match the property names exactly.
                _CallsTotalTriggered = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CallsTotalTriggered");
            }
        }
        /// <summary>
        /// A 32-bit count, so its largest value is 2,147,483,647.
        /// </summary>
        private global::System.Int32 _CallsTotalTriggered;

        #endregion

    }
}
