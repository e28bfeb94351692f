/*
 * Represents one row of the CCRModel tblHuntGroup entity as an Entity Framework EntityObject that
 * an object context can track. Each scalar property wraps a private field, and its setter reports
 * the change before and after the write so the context can record the original value and mark the
 * property modified. Navigation properties store nothing themselves: they look up related
 * agent-activity rows, bridge rows and the owning switch through the RelationshipManager by
 * relationship name and target role. The factory method fills every non-nullable scalar and leaves
 * DestroyDate null.
 */
using System.ComponentModel;
namespace CCRCustomReportingService
{
	using System;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// DataContract with IsReference=true makes the serializer keep object identity, so the graph
	/// between a hunt group and its related entities can be serialized without duplicating or
	/// looping over shared objects.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
	[EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblHuntGroup")]
	public class tblHuntGroup : EntityObject
	{
		#region Factory Method
    
		/// <summary>
		/// Create a new tblHuntGroup object.
		/// </summary>
		/// <param name="hGID">Initial value of the HGID property.</param>
		/// <param name="switchID">Initial value of the SwitchID property.</param>
		/// <param name="name">Initial value of the Name property.</param>
		/// <param name="extension">Initial value of the Extension property.</param>
		/// <param name="createDate">Initial value of the CreateDate property.</param>
		/// <param name="isModified">Initial value of the IsModified property.</param>
		public static tblHuntGroup CreatetblHuntGroup(global::System.Int32 hGID, global::System.Int32 switchID, global::System.String name, global::System.String extension, global::System.DateTime createDate, global::System.Boolean isModified)
		{
			// Values go through the public setters rather than the fields, so the same validation
			// and change reporting run here. For example, a null name throws at this point, not
			// later at save time.
			tblHuntGroup tblHuntGroup = new tblHuntGroup();
			tblHuntGroup.HGID = hGID;
			tblHuntGroup.SwitchID = switchID;
			tblHuntGroup.Name = name;
			tblHuntGroup.Extension = extension;
			tblHuntGroup.CreateDate = createDate;
			tblHuntGroup.IsModified = isModified;
			return tblHuntGroup;
		}

		#endregion
		#region Primitive Properties
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 HGID
		{
			get
			{
				return _HGID;
			}
			set
			{
				// The key property is the only setter that compares first. Reassigning the same
				// HGID raises no change notifications, while every other setter reports a change
				// even when the value is the same.
				if (_HGID != value)
				{
					// Changing must come before the write and Changed after it, so the tracker
					// sees the old value and then the new one. Reordering these calls would break
					// original-value tracking.
					ReportPropertyChanging("HGID");
					// For value types this call simply returns the value; it exists so all setters
					// share one validation path.
					_HGID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("HGID");
				}
			}
		}
		private global::System.Int32 _HGID;
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 SwitchID
		{
			get
			{
				return _SwitchID;
			}
			set
			{
				// The change is reported unconditionally, so assigning the current SwitchID still
				// goes through change tracking as an edit.
				ReportPropertyChanging("SwitchID");
				_SwitchID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("SwitchID");
			}
		}
		private global::System.Int32 _SwitchID;
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				ReportPropertyChanging("Name");
				// The false argument declares Name non-nullable. A null value makes SetValidValue
				// throw a ConstraintException, and the field keeps its old value. An empty string
				// is accepted.
				_Name = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Extension
		{
			get
			{
				return _Extension;
			}
			set
			{
				ReportPropertyChanging("Extension");
				// Extension follows the same rule as Name: null is rejected, while any string
				// including an empty one is stored.
				_Extension = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Extension");
			}
		}
		private global::System.String _Extension;
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime CreateDate
		{
			get
			{
				return _CreateDate;
			}
			set
			{
				ReportPropertyChanging("CreateDate");
				// This is a plain DateTime, so an entity built without the factory holds
				// default(DateTime) here until it is assigned.
				_CreateDate = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("CreateDate");
			}
		}
		private global::System.DateTime _CreateDate;
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> DestroyDate
		{
			get
			{
				return _DestroyDate;
			}
			set
			{
				ReportPropertyChanging("DestroyDate");
				// The nullable overload accepts null, so DestroyDate can be cleared as well as
				// set. Its metadata is the only scalar here marked IsNullable=true.
				_DestroyDate = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DestroyDate");
			}
		}
		private Nullable<global::System.DateTime> _DestroyDate;
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean IsModified
		{
			get
			{
				return _IsModified;
			}
			set
			{
				ReportPropertyChanging("IsModified");
				// This is an ordinary stored column, set like any other scalar. It is separate
				// from the context's own modified state for the entity.
				_IsModified = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsModified");
			}
		}
		private global::System.Boolean _IsModified;

		#endregion
		#region Navigation Properties
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAgentActivity_tblHuntGroup", "tblAgentActivity")]
		public EntityCollection<tblAgentActivity> tblAgentActivities
		{
			get
			{
				// The relationship name and role strings must match the model metadata exactly.
				// The returned collection holds only the related entities the context has loaded
				// or attached.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblAgentActivity>("CCRModel.FK_tblAgentActivity_tblHuntGroup", "tblAgentActivity");
			}
			set
			{
				// A null assignment is silently ignored and the existing collection stays in
				// place. A non-null collection is handed to the RelationshipManager to initialize
				// this end of the relationship.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblAgentActivity>("CCRModel.FK_tblAgentActivity_tblHuntGroup", "tblAgentActivity", value);
				}
			}
		}
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAgentHGBridge_tblHuntGroup", "tblAgentHGBridge")]
		public EntityCollection<tblAgentHGBridge> tblAgentHGBridges
		{
			get
			{
				// This uses the same lookup pattern as above, keyed on the agent bridge
				// relationship.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblAgentHGBridge>("CCRModel.FK_tblAgentHGBridge_tblHuntGroup", "tblAgentHGBridge");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblAgentHGBridge>("CCRModel.FK_tblAgentHGBridge_tblHuntGroup", "tblAgentHGBridge", value);
				}
			}
		}
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblExtensionHGBridge_tblHuntGroup", "tblExtensionHGBridge")]
		public EntityCollection<tblExtensionHGBridge> tblExtensionHGBridges
		{
			get
			{
				// This uses the same lookup pattern as above, keyed on the extension bridge
				// relationship.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblExtensionHGBridge>("CCRModel.FK_tblExtensionHGBridge_tblHuntGroup", "tblExtensionHGBridge");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblExtensionHGBridge>("CCRModel.FK_tblExtensionHGBridge_tblHuntGroup", "tblExtensionHGBridge", value);
				}
			}
		}
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblHGSupervisorBridge_tblHuntGroup", "tblHGSupervisorBridge")]
		public EntityCollection<tblHGSupervisorBridge> tblHGSupervisorBridges
		{
			get
			{
				// This uses the same lookup pattern as above, keyed on the supervisor bridge
				// relationship.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblHGSupervisorBridge>("CCRModel.FK_tblHGSupervisorBridge_tblHuntGroup", "tblHGSupervisorBridge");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblHGSupervisorBridge>("CCRModel.FK_tblHGSupervisorBridge_tblHuntGroup", "tblHGSupervisorBridge", value);
				}
			}
		}
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblHGProfileBridge_tblHuntGroup", "tblHGViewBridge")]
		public EntityCollection<tblHGViewBridge> tblHGViewBridges
		{
			get
			{
				// The relationship string is FK_tblHGProfileBridge_tblHuntGroup while the target
				// role is tblHGViewBridge. Lookups go by these metadata strings as written, not by
				// the property name.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblHGViewBridge>("CCRModel.FK_tblHGProfileBridge_tblHuntGroup", "tblHGViewBridge");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblHGViewBridge>("CCRModel.FK_tblHGProfileBridge_tblHuntGroup", "tblHGViewBridge", value);
				}
			}
		}
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblHuntGroup_tblSwitch", "tblSwitch")]
		public tblSwitch tblSwitch
		{
			get
			{
				// This returns Value from the single-ended reference, which is null when no switch
				// is loaded or attached for this hunt group.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblHuntGroup_tblSwitch", "tblSwitch").Value;
			}
			// Assigning here replaces the related switch on the same EntityReference that
			// tblSwitchReference exposes, so both properties always reflect one relationship.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblHuntGroup_tblSwitch", "tblSwitch").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<tblSwitch> tblSwitchReference
		{
			get
			{
				// This exposes the EntityReference itself, so callers can work with the
				// relationship rather than only its current target. Browsable(false) hides it from
				// designer property grids.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblHuntGroup_tblSwitch", "tblSwitch");
			}
			set
			{
				// As with the collections, a null assignment is ignored and the existing reference
				// is kept.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSwitch>("CCRModel.FK_tblHuntGroup_tblSwitch", "tblSwitch", value);
				}
			}
		}

		#endregion
	}
	
}
