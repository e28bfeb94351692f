namespace CCRCustomReportingService
{
	#region Entities
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblReportTarget")]
	
	public partial class tblReportTarget : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new tblReportTarget object.
		/// </summary>
		/// <param name="targetId">Initial value of the TargetId property.</param>
		/// <param name="targetName">Initial value of the TargetName property.</param>
		public static tblReportTarget CreatetblReportTarget(global::System.Int32 targetId, global::System.String targetName)
		{
			tblReportTarget tblReportTarget = new tblReportTarget();
			tblReportTarget.TargetId = targetId;
			tblReportTarget.TargetName = targetName;
			return tblReportTarget;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 TargetId
		{
			get
			{
				return _TargetId;
			}
			set
			{
				if (_TargetId != value)
				{
					OnTargetIdChanging(value);
					ReportPropertyChanging("TargetId");
					_TargetId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("TargetId");
					OnTargetIdChanged();
				}
			}
		}
		private global::System.Int32 _TargetId;
		partial void OnTargetIdChanging(global::System.Int32 value);
		partial void OnTargetIdChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String TargetName
		{
			get
			{
				return _TargetName;
			}
			set
			{
				OnTargetNameChanging(value);
				ReportPropertyChanging("TargetName");
				_TargetName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("TargetName");
				OnTargetNameChanged();
			}
		}
		private global::System.String _TargetName;
		partial void OnTargetNameChanging(global::System.String value);
		partial void OnTargetNameChanged();

		#endregion

	
		#region Navigation Properties
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "tblReportTargetsBridge", "tblReport")]
		public global::System.Data.Objects.DataClasses.EntityCollection<tblReport> tblReports
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblReport>("CCRModel.tblReportTargetsBridge", "tblReport");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblReport>("CCRModel.tblReportTargetsBridge", "tblReport", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "tblReportTargetsFiltersBridge", "tblReportFilter")]
		public global::System.Data.Objects.DataClasses.EntityCollection<tblReportFilter> tblReportFilters
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblReportFilter>("CCRModel.tblReportTargetsFiltersBridge", "tblReportFilter");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblReportFilter>("CCRModel.tblReportTargetsFiltersBridge", "tblReportFilter", value);
				}
			}
		}

		#endregion
	}
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblRole")]
	
	public partial class tblRole : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new tblRole object.
		/// </summary>
		/// <param name="roleID">Initial value of the RoleID property.</param>
		/// <param name="roleDescription">Initial value of the RoleDescription property.</param>
		public static tblRole CreatetblRole(global::System.Int32 roleID, global::System.String roleDescription)
		{
			tblRole tblRole = new tblRole();
			tblRole.RoleID = roleID;
			tblRole.RoleDescription = roleDescription;
			return tblRole;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 RoleID
		{
			get
			{
				return _RoleID;
			}
			set
			{
				if (_RoleID != value)
				{
					OnRoleIDChanging(value);
					ReportPropertyChanging("RoleID");
					_RoleID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("RoleID");
					OnRoleIDChanged();
				}
			}
		}
		private global::System.Int32 _RoleID;
		partial void OnRoleIDChanging(global::System.Int32 value);
		partial void OnRoleIDChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String RoleDescription
		{
			get
			{
				return _RoleDescription;
			}
			set
			{
				OnRoleDescriptionChanging(value);
				ReportPropertyChanging("RoleDescription");
				_RoleDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("RoleDescription");
				OnRoleDescriptionChanged();
			}
		}
		private global::System.String _RoleDescription;
		partial void OnRoleDescriptionChanging(global::System.String value);
		partial void OnRoleDescriptionChanged();

		#endregion

	
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblSignOn_tblRoles", "tblSignOn")]
		public global::System.Data.Objects.DataClasses.EntityCollection<tblSignOn> tblSignOns
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblSignOn>("CCRModel.FK_tblSignOn_tblRoles", "tblSignOn");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblSignOn>("CCRModel.FK_tblSignOn_tblRoles", "tblSignOn", value);
				}
			}
		}

		#endregion
	}
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblRSInfo")]
	
	public partial class tblRSInfo : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new tblRSInfo object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		public static tblRSInfo CreatetblRSInfo(global::System.Int32 id)
		{
			tblRSInfo tblRSInfo = new tblRSInfo();
			tblRSInfo.ID = id;
			return tblRSInfo;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				if (_ID != value)
				{
					OnIDChanging(value);
					ReportPropertyChanging("ID");
					_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ID");
					OnIDChanged();
				}
			}
		}
		private global::System.Int32 _ID;
		partial void OnIDChanging(global::System.Int32 value);
		partial void OnIDChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String RSIP
		{
			get
			{
				return _RSIP;
			}
			set
			{
				OnRSIPChanging(value);
				ReportPropertyChanging("RSIP");
				_RSIP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("RSIP");
				OnRSIPChanged();
			}
		}
		private global::System.String _RSIP;
		partial void OnRSIPChanging(global::System.String value);
		partial void OnRSIPChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String RSPCName
		{
			get
			{
				return _RSPCName;
			}
			set
			{
				OnRSPCNameChanging(value);
				ReportPropertyChanging("RSPCName");
				_RSPCName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("RSPCName");
				OnRSPCNameChanged();
			}
		}
		private global::System.String _RSPCName;
		partial void OnRSPCNameChanging(global::System.String value);
		partial void OnRSPCNameChanged();

		#endregion

	
	}
	#endregion
}
