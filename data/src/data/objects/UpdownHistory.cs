/*
 * Records an alarm about a component's up/down state as an initialising flag plus an optional
 * embedded DownAlarm child. decodeFields fills these from a BitArray message, one field id per
 * call, and turns format or object-creation failures into SSACommException. The description text
 * starts in DownAlarm, which chooses localized text from the type of its parent UpdownHistory's
 * own parent. The owning UpdownHistory then adds an initialising note to that text.
 */
namespace data.objects
{
	using System;
	using Galdevia.Sbcc.EventLogging;
	using java.lang;

	/// <summary>
	/// This object is used to record alarms on the up/down status of a network or hardware component.
	/// </summary>
	[Serializable]
	public class UpdownHistory : Alarm
	{
		/// <summary> Public constants </summary>
		public const int ID_DOWN_ALARM = 1;
		/// <summary>
		/// Field ids used as the cases in decodeFields: 0 decodes initialising and 1 decodes
		/// downAlarm.
		/// </summary>
		public const int ID_INITIALISING = 0;
		private const long serialVersionUID = 1L;

		/// <summary>
		/// Strong reference to child, unset value = null
		/// </summary>
		/// <supplierRole> aggregation, updown history, 1..1 </supplierRole>
		public UpdownHistory.DownAlarm downAlarm;

		/// <summary>
		/// Unset value = false
		/// </summary>
		public bool initialising;

		/// <summary> Default constructor</summary>
		public UpdownHistory():base()
		{
			// Resets the fields to their unset values, false and null, after the base constructor
			// has run.
			clearAllFields();
		}

		/// <summary> Constructor - sets the object's index with the value passed in.</summary>
		public UpdownHistory(int index):base(index)
		{
			clearAllFields();
		}

		/// <summary> Constructor</summary>
		public UpdownHistory(int index, bool initialising, UpdownHistory.DownAlarm downAlarm):base(index)
		{
			// Unlike the other constructors this does not call clearAllFields, so both fields come
			// straight from the arguments and downAlarm may be null.
			this.initialising = initialising;
			this.downAlarm = downAlarm;
		}

		public override void  clearAllFields()
		{
			initialising = false;
			downAlarm = null;
		}

		public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				// Each call decodes only the single field whose id is passed in.
				switch (field.getIntValue())
				{
					
					case ID_INITIALISING:  initialising = decodeBooleanField(field, data, message); break;
					
					case ID_DOWN_ALARM: 
						// For a get-ref-object message the current downAlarm is passed to
						// decodeGetRefObjectMessage and that result is returned, leaving the field
						// unchanged.
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, this.downAlarm);
						}
						// Otherwise the embedded object is decoded with the current instance and
						// DownAlarm's Java class name, then cast and stored.
						this.downAlarm = (DownAlarm) decodeEmbeddedObjectField(data, message, this.downAlarm, Class.FromType(typeof(DownAlarm)).getName());
						break;
					
					// Any id other than 0 or 1 is logged and reported as a parse error.
					default: 
						TraceLogger.LogWarning("Unknwon field: " + field);
						throw new comm.SSACommException(comm.SSACommException.SSA_PARSE_ERROR);
					
				}
			}
			catch (global::data.basictypes.MessageFormatException e)
			{
				// Message format problems are mapped to SSA_PARSE_ERROR, and the field id is
				// included in the warning.
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.SSA_PARSE_ERROR);
			}
			catch (CreateObjectException e)
			{
				// Failures while creating the embedded object are mapped to SSA_REF_OBJECT
				// instead.
				TraceLogger.LogException(e);
				throw new comm.SSACommException(comm.SSACommException.SSA_REF_OBJECT);
			}
			
			// Every successfully decoded field except the get-ref-object case returns null.
			return null;
		}

		public override string getDescriptionText()
		{
			string description = "";
			// Without a downAlarm the description stays empty, even when initialising is true.
			if (downAlarm != null)
			{
				description = downAlarm.getDescriptionText();
				if (isInitialising())
				{
					description = description + "\n" + prop.ViewsProp.getString("InfoAlarmService.77");
				}
			}
			return description;
		}

		/// <summary> Gets the downAlarm of this UpdownHistory.</summary>
		/// <returns> the downAlarm
		/// </returns>
		public virtual UpdownHistory.DownAlarm getDownAlarm()
		{
			return this.downAlarm;
		}

		public override GenericAlarmInfo getGenericInfo()
		{
			// Generic info comes only from the child, so this returns null when no downAlarm is
			// set.
			if (downAlarm != null)
			{
				return downAlarm.getGenericInfo();
			}
			else
				return null;
		}

		/// <summary> Gets the initialising of this UpdownHistory.</summary>
		/// <returns> the initialising
		/// </returns>
		public virtual bool isInitialising()
		{
			return initialising;
		}

		public override string ToString()
		{
			global::System.Text.StringBuilder resultString = new global::System.Text.StringBuilder();

			resultString.Append("Index: ");
			resultString.Append(getIndex());
			resultString.Append(", Initialising: ");
			resultString.Append(initialising);

			// The child's text, from its own ToString, is appended only when it is present.
			if (downAlarm != null)
			{
				resultString.Append(", DownAlarm: (");
				resultString.Append(downAlarm);
				resultString.Append(")");
			}

			return resultString.ToString();
		}
		
		
		/// <summary> This object is used to report on the DOWN status of a monitored network or
		/// hardware component.
		/// </summary>
		[Serializable]
		public class DownAlarm:Alarm
		{
			private const long serialVersionUID = 1L;

			public DownAlarm():base()
			{
			}

			public DownAlarm(int index):base(index)
			{
			}

			/// <summary>
			/// DownAlarm declares no fields of its own, so there is nothing to clear.
			/// </summary>
			public override void  clearAllFields()
			{
			}

			
			public override string getDescriptionText()
			{
				string description = "";
				
				// The cast requires the parent to be an UpdownHistory or null, and the branches
				// below choose their text by the type of that history's parent.
				UpdownHistory updownHistory = (UpdownHistory) getParent();
				
				if (updownHistory != null && updownHistory.getParent() != null)
				{
					if (updownHistory.getParent() is LicenceInfo)
					{
						description = prop.ViewsProp.getString("InfoAlarmService.73");
						LicenceInfo licenceInfo = (LicenceInfo) updownHistory.getParent();
						// The server address line is added only when an address is set.
						if (licenceInfo.getFeatureKeyServerAddress() != null)
						{
							description = description + "\n" + prop.ViewsProp.getString("InfoAlarmService.75") + " " + licenceInfo.getFeatureKeyServerAddress().ToString();
						}
						
						return description;
					}
					
					if (updownHistory.getParent() is VoiceMailInfo)
					{
						description = prop.ViewsProp.getString("InfoLinkAlarms.2");
						VoiceMailInfo voiceMailInfo = (VoiceMailInfo) updownHistory.getParent();
						// This is a reference comparison: when this history is the voice mail's
						// SMTP link, the SMTP text replaces the generic one.
						if (updownHistory == voiceMailInfo.getSMTPLinkInfo())
						{
							description = prop.ViewsProp.getString("InfoLinkAlarms.13");
						}
						
						return description;
					}
					
					if (updownHistory.getParent() is PortGroup)
					{
						description = prop.ViewsProp.getString("InfoLinkAlarms.3");
						PortGroup portGroup = (PortGroup) updownHistory.getParent();
						
						data.enums.VirtualModuleTypeEnum virtualModuleTypeEnum = portGroup.getModule().getVirtualModuleType();
						
						// After the module type's localized name, the switch appends the module
						// number for EM_100 and the module name for TCP_PRG; AUDIX and any other
						// type add nothing more.
						description = description + "\n" + portGroup.getModule().getVirtualModuleType().toLocalizedString();
						
						switch (virtualModuleTypeEnum.getVirtualModuleType())
						{
							case data.enums.VirtualModuleTypeEnum.EM_100: 
								return description + " " + portGroup.getModule().getModuleNumber().ToString();
							
							case data.enums.VirtualModuleTypeEnum.AUDIX: 
								return description;
							
							case data.enums.VirtualModuleTypeEnum.TCP_PRG: 
								return description + " " + portGroup.getModuleName();
							
							default: 
								return description;
							
						}
					}
					
					if (updownHistory.getParent() is SystemInfo)
					{
						description = prop.ViewsProp.getString("InfoLinkAlarms.7");
						
						SystemInfo systemInfo = (SystemInfo) updownHistory.getParent();
						// The SBCC link text replaces the generic system text only when this
						// history is that exact link object.
						if (updownHistory == systemInfo.getSBCCLinkInfo())
						{
							description = prop.ViewsProp.getString("InfoLinkAlarms.8");
						}
					}
					
					
				}
				// The SystemInfo branch returns its chosen text here, and a missing parent or any
				// other parent type yields an empty string.
				return description;
			}
		}
	}
}
