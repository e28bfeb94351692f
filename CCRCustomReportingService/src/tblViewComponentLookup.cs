/*
 * Maps the CCRModel entity tblViewComponentLookup onto an Entity Framework object with a 16-bit
 * key, ViewComponentID, and a required ViewComponentName. Each scalar setter reports to the change
 * tracker before and after it writes, so an attached ObjectContext records the change. Two
 * navigation collections come from the relationship manager by association name and link each
 * lookup row to its tblStatParameter and tblStatViewBridge rows. The static factory fills both
 * non-nullable values at creation.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


#pragma warning disable 1591

namespace CCRCustomReportingService
{
    /// <summary>
    /// DataContract with IsReference=true makes the serializer write a shared or cyclic object once
    /// and refer back to it, which matters because the navigation collections point back at this
    /// entity.
    /// </summary>
    [EdmEntityType(NamespaceName = "CCRModel", Name = "tblViewComponentLookup")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class tblViewComponentLookup : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new tblViewComponentLookup object.
        /// </summary>
        /// <param name="viewComponentID">Initial value of the ViewComponentID property.</param>
        /// <param name="viewComponentName">Initial value of the ViewComponentName property.</param>
        public static tblViewComponentLookup CreatetblViewComponentLookup(global::System.Int16 viewComponentID, global::System.String viewComponentName)
        {
            // Assigning through the properties rather than the fields runs the change
            // notifications, so the new object is tracked the same way as one edited later.
            tblViewComponentLookup tblViewComponentLookup = new tblViewComponentLookup();
            tblViewComponentLookup.ViewComponentID = viewComponentID;
            tblViewComponentLookup.ViewComponentName = viewComponentName;
            return tblViewComponentLookup;
        }

        #endregion Factory Method

        #region Primitive Properties
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 ViewComponentID
        {
            get { return _ViewComponentID; }
            set
            {
                // The key only reports a change when the value really differs, so setting
                // ViewComponentID to 5 when it is already 5 leaves the tracker untouched.
                if (_ViewComponentID != value)
                {
                    ReportPropertyChanging("ViewComponentID");
                    _ViewComponentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ViewComponentID");
                }
            }
        }
        private global::System.Int16 _ViewComponentID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ViewComponentName
        {
            get
            {
                return _ViewComponentName;
            }
            set
            {
                // Unlike the key, the name reports a change on every assignment, even the same
                // string, and passing false to SetValidValue rejects null because the column is
                // non-nullable.
                ReportPropertyChanging("ViewComponentName");
                _ViewComponentName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ViewComponentName");
            }
        }
        private global::System.String _ViewComponentName;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The ignore attributes keep this collection out of XML and SOAP output, while DataMember
        /// keeps it in data contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblStatParameters_tblViewComponentLookup", "tblStatParameter")]
        [DataMember()]
        public EntityCollection<CCRCustomReportingService.tblStatParameter> tblStatParameters
        {
            get
            {
                // The association and role names must match the model exactly, or the relationship
                // manager cannot resolve the collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CCRCustomReportingService.tblStatParameter>("CCRModel.FK_tblStatParameters_tblViewComponentLookup", "tblStatParameter");
            }
            set
            {
                // A null assignment is ignored, and a non-null collection is handed to the
                // relationship manager rather than stored in a field.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CCRCustomReportingService.tblStatParameter>("CCRModel.FK_tblStatParameters_tblViewComponentLookup", "tblStatParameter", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblStatViewBridge_tblViewComponentLookup", "tblStatViewBridge")]
        [DataMember()]
        public EntityCollection<CCRCustomReportingService.tblStatViewBridge> tblStatViewBridges
        {
            get
            {
                // Same pattern as tblStatParameters, resolved through the bridge association
                // instead.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CCRCustomReportingService.tblStatViewBridge>("CCRModel.FK_tblStatViewBridge_tblViewComponentLookup", "tblStatViewBridge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CCRCustomReportingService.tblStatViewBridge>("CCRModel.FK_tblStatViewBridge_tblViewComponentLookup", "tblStatViewBridge", value);
                }
            }
        }

        #endregion
    }
}
