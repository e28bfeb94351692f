namespace data.objects
{

using System;
using System.Text;
using StringBuilder = System.Text.StringBuilder;

using TraceLogger = Galdevia.Sbcc.EventLogging.TraceLogger;
using comm;
using data.basictypes;
using data.enums;

/// <summary>
/// I am a LicenceInfo object. This represents the LicenceInfo data field
/// in the SSI protocol suite.
/// </summary>
/// <seealso cref= SSIObject </seealso>
public class LicenceInfo : DataObject
{
	private const long serialVersionUID = 1L;
	public virtual data.basictypes.Cardinal getFeatureKeyNumber()
	{
		return featureKeyNumber;
	}
	public virtual data.basictypes.IPAddress getFeatureKeyServerAddress()
	{
		return featureKeyServerAddress;
	}
	public virtual data.enums.FKTypeEnum getFeatureKeyServerType()
	{
		return featureKeyServerType;
	}
	public virtual UpdownHistory getFKSLinkInfo()
	{
		return fKSLinkInfo;
	}
	public virtual GenLicenceAlarmsList getGenLicenceAlarms()
	{
		return genLicenceAlarms;
	}
	public virtual InstalledLicencesList getInstalledLicences()
	{
		return installedLicences;
	}
	public virtual data.basictypes.SwitchTime getLastPolledTime()
	{
		return lastPolledTime;
	}
	public virtual LicenceError getLicenceError()
	{
		return licenceError;
	}
	public virtual bool isPingFKS()
	{
		return pingFKS;
	}
	public Alarm.PLDSFileAlarm getPLDSFileAlarm()
	{
		return pldsFileAlarm;
	}
	public virtual WebLicensing getWebLicensing()
	{
		return webLicensing;
	}

	/// <summary>
	/// return the key string </summary>
	/// <returns> Key string </returns>
	public virtual data.basictypes.SSIString getFeatureKeyText()
	{
		return featureKeyText;
	}
	
	public const int ID_FEATURE_KEY_NUMBER = 0;
	public const int ID_FEATURE_KEY_SERVER_ADDRESS = 2;
	public const int ID_FEATURE_KEY_SERVER_TYPE = 1;
	public const int ID_FKS_LINK_INFO = 3;
	public const int ID_GEN_LICENCE_ALARMS = 6;
	public const int ID_INSTALLED_LICENCES = 5;
	public const int ID_LAST_POLLED_TIME = 4;

	public const int ID_LICENCE_ERROR = 0xa;
	public const int ID_WEB_LICENSING = 0xb;
	public const int ID_PING_FKS = 7;
	public const int ID_FEATURE_KEY_TEXT = 8;
	public const int ID_SCN_LICENSING = 12;

	public const int ID_PLDS_FILE_ALARM = 9;

    	public data.basictypes.Cardinal featureKeyNumber;
	public data.basictypes.IPAddress featureKeyServerAddress;
	public data.enums.FKTypeEnum featureKeyServerType;
	public UpdownHistory fKSLinkInfo;
	
	public WebLicensing webLicensing;
	public GenLicenceAlarmsList genLicenceAlarms;
	public InstalledLicencesList installedLicences;
	public data.basictypes.SwitchTime lastPolledTime;
	public LicenceError licenceError;
	public Alarm.PLDSFileAlarm pldsFileAlarm;
	public bool pingFKS;
	public data.basictypes.SSIString featureKeyText;
	public SCNLicensingInfo scnLicensingInfo;
	
	/// <summary>
	/// Default contructor.  It should only be called by CommApp objects.  Returns a LicenceInfo
	/// </summary>
	public LicenceInfo()
	{
		featureKeyNumber = null;
		featureKeyServerType = null;
		featureKeyServerAddress = null;
		fKSLinkInfo = null;
		lastPolledTime = null;
		installedLicences = null;
		genLicenceAlarms = null;
		pingFKS = false;
		featureKeyText = null;
		pldsFileAlarm = null;
		licenceError = null;
		webLicensing = null;
		scnLicensingInfo = null;
	}

	/// <summary>
	/// Full constructor. Returns a LicenceInfo
	/// 
	/// Creates a LicenceInfo white setting the index to the argument provided.
	/// </summary>
	/// <param name="index"> the LicenceInfo index.
	/// </param>
	public LicenceInfo(int index):base(index)
	{
		featureKeyNumber = null;
		featureKeyServerType = null;
		featureKeyServerAddress = null;
		fKSLinkInfo = null;
		lastPolledTime = null;
		installedLicences = null;
		genLicenceAlarms = null;
		pingFKS = false;
		featureKeyText = null;
		pldsFileAlarm = null;
		licenceError = null;
		webLicensing = null;
		scnLicensingInfo = null;
	}


	/// <summary>
	/// Decode the SSI packet and assigned the decoded fields to this object.
	/// </summary>
	/// <param name="data"> the BitArray containing the SSI message fields to be
	/// decoded.
	/// </param>
	/// <param name="message"> the <tt>SSIMessagesEnum</tt> message packet type that defines how
	/// to decode the data.
	/// </param>
	/// <param name="field"> the type identifier field that describes the incoming data
	/// type.
	/// </param>
	/// <exception cref="SSACommException"> the exception is thrown if there is an
	/// error parsing the incoming packet. </exception>
	/// <remarks> This is the SSI decoder frame work method. It  decodes the fields in
	/// the passing bitfield according to the passed fields and message.
	///  All messages that use this class must implement this method. It will be
	/// called by the decodeFields() method of the CommProcessor() interface.
	/// 
	/// @param data
	/// @param field
	/// @param message
	/// @return </remarks>
	public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
	{
		try
		{
			switch (field.getIntValue())
			{
				case ID_FEATURE_KEY_NUMBER:
					featureKeyNumber = decodeCardinalField(field, data, message);
					break;
				case ID_FEATURE_KEY_SERVER_TYPE:
					featureKeyServerType = (data.enums.FKTypeEnum)(decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.FKTypeEnum)).getName()));
					break;
				case ID_FEATURE_KEY_SERVER_ADDRESS:
					featureKeyServerAddress = decodeIPAddressField(field, data, message);
					break;
				case ID_FKS_LINK_INFO:
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, fKSLinkInfo);
					}
					else
					{
						fKSLinkInfo = (UpdownHistory)decodeEmbeddedObjectField(data, message, fKSLinkInfo, java.lang.Class.FromType(typeof(UpdownHistory)).getName());
					}
					break;
				case ID_LAST_POLLED_TIME:
					lastPolledTime = decodeSwitchTimeField(field, data, message);
					break;
				case ID_INSTALLED_LICENCES:
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, installedLicences);
					}
					installedLicences = (InstalledLicencesList)decodeListField(field, data, message, installedLicences, java.lang.Class.FromType(typeof(InstalledLicencesList)).getName());
					break;
				case ID_GEN_LICENCE_ALARMS:
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, genLicenceAlarms);
					}
					genLicenceAlarms = (GenLicenceAlarmsList)decodeListField(field, data, message, genLicenceAlarms, java.lang.Class.FromType(typeof(GenLicenceAlarmsList)).getName());
					break;
				case ID_PING_FKS:
					pingFKS = decodeBooleanField(field, data, message);
					break;
				case ID_FEATURE_KEY_TEXT:
					featureKeyText = decodeSSIStringField(field, data, message);
					break;
				case ID_PLDS_FILE_ALARM:
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, pldsFileAlarm);
					}
					pldsFileAlarm = (Alarm.PLDSFileAlarm)decodeEmbeddedObjectField(data, message, pldsFileAlarm, java.lang.Class.FromType(typeof(Alarm.PLDSFileAlarm)).getName());
					break;
				case ID_LICENCE_ERROR:
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, licenceError);
					}
					licenceError = (LicenceError)decodeEmbeddedObjectField(data, message, licenceError, java.lang.Class.FromType(typeof(LicenceError)).getName());
					break;
				case ID_WEB_LICENSING:
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, webLicensing);
					}
					webLicensing = (WebLicensing)decodeEmbeddedObjectField(data, message, webLicensing, java.lang.Class.FromType(typeof(WebLicensing)).getName());
					break;
                case ID_SCN_LICENSING:
                    if (message.isGetRefObject())
                    {
                        return decodeGetRefObjectMessage(data, scnLicensingInfo);
                    }
                    scnLicensingInfo = (SCNLicensingInfo)decodeEmbeddedObjectField(data, message, scnLicensingInfo, java.lang.Class.FromType(typeof(SCNLicensingInfo)).getName());
                    break;
				default:
					TraceLogger.LogWarning("Unknwon field: " + (object)field);
					throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
			}
		}
		catch (data.basictypes.MessageFormatException e)
		{
			TraceLogger.LogException(e);
			TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
			throw new comm.SSACommException(comm.SSACommException.ARGS_NOT_AVAIL);
		}
		catch (CreateObjectException ex)
		{
			TraceLogger.LogException(ex);
			throw new comm.SSACommException(comm.SSACommException.INSUFFICIENT_RESOURCE);
		}
		return null;
	}


	
	/// <summary>
	/// Return a human readable representation of my instance.  A good tool for
	/// debugging.
	/// </summary>
	/// <returns> human readble representation of my instance
	///  </returns>
	public override string ToString()
	{
		StringBuilder buf = new StringBuilder();
		buf.Append("Index: ");
		buf.Append(getIndex());
		
		if (featureKeyNumber != null)
		{
			buf.Append(", FeatureKeyNumber: ");
			buf.Append(featureKeyNumber.ToString());
		}
		
		if (featureKeyServerType != null)
		{
			buf.Append(", FeatureKeyServerType: ");
			buf.Append(featureKeyServerType.ToString());
		}
		
		if (featureKeyServerAddress != null)
		{
			buf.Append(", FeatureKeyServerAddress: ");
			buf.Append(featureKeyServerAddress.ToString());
		}
		
		if (fKSLinkInfo != null)
		{
			buf.Append(", FKSLinkInfo: (");
			buf.Append(fKSLinkInfo.ToString());
			buf.Append(")\n");
		}
		
		if (lastPolledTime != null)
		{
			buf.Append(", LastPolledTime: ");
			buf.Append(lastPolledTime.ToString());
		}
		
		if (installedLicences != null)
		{
			buf.Append(", InstalledLicences: (");
			buf.Append(installedLicences.ToString());
			buf.Append(")\n");
		}
		
		if (genLicenceAlarms != null)
		{
			buf.Append(", GenLicenceAlarms: (");
			buf.Append(genLicenceAlarms.ToString());
			buf.Append(")\n");
		}
		
		buf.Append(", PingFKS: ");
		buf.Append(pingFKS);

		if (licenceError != null)
		{
			buf.Append(", LicenceError: (");
			buf.Append(licenceError);
		}
		
		if (pldsFileAlarm != null)
		{
			buf.Append(", pldsFileAlarm: (");
			buf.Append(pldsFileAlarm.ToString());
		}
		
		if (webLicensing != null)
		{
			buf.Append(", WebLicensing: (");
			buf.Append(webLicensing);
		}
		if (scnLicensingInfo != null)
		{
			buf.Append(", scnLicensingInfo: (");
			buf.Append(scnLicensingInfo);
		}		
		
		return buf.ToString();
	}
		
	/// <summary>
	/// The GenLicenceAlarm structure holds the alarms for an individual gen licence.
	/// </summary>
	/// <version>  	1.0 04/10/25	</version>
	[Serializable]
	public class GenLicenceAlarm : DataObject
	{
		
		private const long serialVersionUID = 1L;
		/*
		* Constructs a default GenLicenceAlarm instance
		*/
		public GenLicenceAlarm()
		{
			licenceUnavailable = null;
		}
		
		/// <summary>
		/// Create a new GenLicenceAlarm with the passed index.
		/// </summary>
		/// <param name="index"> the GenLicenceAlarm index.
		/// 
		/// </param>
		public GenLicenceAlarm(int index):base(index)
		{
			licenceUnavailable = null;
		}
		
		/// <summary>
		/// decode the GenLicenceAlarm fields and the assigned the decoded fields to 
		/// this object.
		/// </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// 
		/// </param>
		/// <param name="field"> the field type identifier that describes the the incoming
		/// data field.
		/// </param>
		/// <exception cref="SSACommException"> the execption is thrown if there is an error parsing the incoming packet.
		/// @return 
		///  </exception>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				if (field.getIntValue() == ID_LICENCE_UNAVAILABLE)
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, licenceUnavailable);
					}
					else
					{
						licenceUnavailable = (Alarm.NoLicenceAlarm)decodeEmbeddedObjectField(data, message, licenceUnavailable, java.lang.Class.FromType(typeof(Alarm.NoLicenceAlarm)).getName());
					}
				}
				else
				{
					TraceLogger.LogWarning("Unknwon field: " + (object) field);
					throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
				}
			}
			catch (data.basictypes.MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException ex)
			{
				TraceLogger.LogException(ex);
				throw new comm.SSACommException(comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}

		/// <summary>
		/// get the licenceUnavailable for this Gen Licence </summary>
		/// <returns> NoGenLicence Alarms </returns>
		public virtual Alarm.NoLicenceAlarm getLicenceUnavailable()
		{
			return licenceUnavailable;
		}

		
		/// <summary>
		/// return a string represantation of this GenLicenceAlarm
		/// </summary>
		/// <returns> String representation of this GenLicenceAlarm </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("Index: ");
			buf.Append(getIndex());
			if (licenceUnavailable != null)
			{
				buf.Append(", LicenceUnavailable: (");
				buf.Append(licenceUnavailable.ToString());
				buf.Append(")");
			}

			return buf.ToString();
		}
		
		public const int ID_LICENCE_UNAVAILABLE = 0;
		
		public Alarm.NoLicenceAlarm licenceUnavailable;
	}
	
	/// <summary>
	/// The GenLicenceAlarmsList is a list of GenLicenceAlarms objects.
	/// </summary>
	/// <version>  	1.0 04/10/25	</version>
	[Serializable]
	public class GenLicenceAlarmsList:SortedDataObjectList
	{
		private const long serialVersionUID = 6868525237424028878L;
		
		/// <summary>
		/// Decode the GenLicenceAlarmsList field value and assign it to this instance.
		/// </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// </param>
		/// <param name="index"> the field ref the index to the GenLicenceAlarms to be decoded
		/// 
		/// </param>
		/// <exception cref="MessageFormatException"> if there is an error trying to parse the
		/// incoming data.
		///  @return  </exception>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
		{
			try
			{
				if (message.isGetRefObject())
				{
					return decodeGetRefObjectMessage(data, index.getIntValue());
				}
				else
					decodeListField(data, message, java.lang.Class.FromType(typeof(GenLicenceAlarm)).getName(), index.getIntValue());
			}
			catch (data.basictypes.MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException ex)
			{
				TraceLogger.LogException(ex);
				throw new comm.SSACommException(comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}
		
		/// <summary>
		/// get the GenLicenceAlarm at the location key, where key is the index of the GenLicenceAlarms object
		/// </summary>
		/// <param name="key"> the index of the GenLicenceAlarms object to return
		/// </param>
		/// <returns> the desired GenLicenceAlarms object at Hashtable location key
		///  </returns>
		public virtual GenLicenceAlarm getElement(int key)
		{
			return (GenLicenceAlarm) base.get(key);
		}
		
		/// <summary>
		/// return a string representation of the the GenLicenceAlarmsList object.
		/// </summary>
		/// <returns> String representation of GenLicenceAlarmsList	 </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			if (!isEmpty())
			{
				Array dataObjs = values().toArray();
				for (int ii = 0; ii < dataObjs.Length; ii++)
				{
					buf.Append(((GenLicenceAlarm) dataObjs.GetValue(ii)).ToString());
					if (ii < dataObjs.Length - 1)
					{
						buf.Append("\n");
					}
				}
			}
			return buf.ToString();
		}
	}
	
	/// <summary>
	/// The InstalledLicence class holds an installed license status information.
	/// </summary>
	/// <version>  	1.0 04/10/25	</version>
	[Serializable]
	public class InstalledLicence : DataObject
	{
		/// <summary>
		/// return the instances that are available </summary>
		/// <returns> the number of instances ready for use </returns>
		public virtual data.basictypes.Cardinal getInstancesAvailable()
		{
			return instancesAvailable;
		}
		/// <summary>
		/// return the instances that are available </summary>
		/// <returns> the number of instances ready for use </returns>
		public virtual double getAvailableInstancesCount()
		{
			double retValue = 0;
			if (instances != null)
			{
				int size = 0;
				Instance[] instArray = ((Instance[])instances.values().toArray(new Instance[size]));
				for (int ii = 0; ii < instArray.Length; ii++)
				{
					if (instArray[ii] != null && instArray[ii].getStatus() != null && instArray[ii].getStatus().equals(1))
					{
						if (instArray[ii].getInstancesLicensed() != null)
						{
							retValue += instArray[ii].getInstancesLicensed().getIntValue();
						}
						else
						{
							retValue = Double.NaN;
						}
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// return the instances licensed. </summary>
		/// <returns> the list of instances licensed </returns>
		public virtual InstancesList getInstances()
		{
			return instances;
		}
		/// <summary>
		/// return the instances in use. </summary>
		/// <returns> the number of lines that are ready for use </returns>
		public virtual data.basictypes.Cardinal getInstancesInUse()
		{
			if (instancesInUse != null)
			{
				if (getInstances() != null)
				{
					int size = 0;
					Instance[] instArray = ((Instance[])getInstances().values().toArray(new Instance[size]));
					if (instArray.Length > 0 && instArray[0] != null)
					{
						if (instArray[0].getStatus().getValue().getIntValue() == 8)
						{
							return new data.basictypes.Cardinal(0);
						}
					}
				}
			}

			return instancesInUse;
		}

		/// <summary>
		/// return the instances reserved. </summary>
		/// <returns> the number of lines that have been reserved </returns>
		public virtual data.basictypes.Cardinal getInstancesReserved()
		{
			return instancesReserved;
		}
		/// <summary>
		/// return the fact licences may be oversubscribed. </summary>
		/// <returns> an alarm object </returns>
		public virtual Alarm.ValidLicenceAlarm getLicenceOversubscribed()
		{
			return licenceOversubscribed;
		}


		/// <summary>
		/// return the acquire licence command. </summary>
		/// <returns> the command associated with the validlicence object </returns>
		public virtual Command getAcquireLicence()
		{
			return acquireLicence;
		}
		/// <summary>
		/// return the release licence command. </summary>
		/// <returns> the command associated with the validlicence object </returns>
		public virtual Command getReleaseLicence()
		{
			return releaseLicence;
		}
		/// <summary>
		/// return the reserved in use Cardinal. </summary>
		/// <returns> Reserved in use Cardinal </returns>
		public virtual data.basictypes.Cardinal getReservedInUse()
		{
			if (reservedInUse != null)
			{
				if (getInstances() != null)
				{
					int size = 0;
					Instance[] instArray = ((Instance[])getInstances().values().toArray(new Instance[size]));
					if (instArray.Length > 0 && instArray[0] != null)
					{
						if (instArray[0].getStatus().getValue().getIntValue() == 8)
						{
							return new data.basictypes.Cardinal(0);
						}
					}
				}
			}

			return reservedInUse;
		}
		/// <summary>
		/// return the value of the type field. </summary>
		/// <returns> the license type defined by the different TLicenseType.class enumerations </returns>
		public virtual data.enums.LicenceTypeEnum getType()
		{
			return type;
		}
		
		/// <summary>
		/// Determine if feature is obsolete for some releases
		/// </summary>
		/// <param name="version">Release number</param>
		/// <returns>True/False</returns>
		public virtual bool IsObsolete(int version)
		{
			if (type != null && type.getValue() != null && ((type.getValue().getIntValue() == 40) || (type.getValue().getIntValue() == 42)) && (version == 5))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		
		/// <summary>
		/// return a human representation of the object.
		/// </summary>
		/// <returns> String human representation of the object </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("Index: ");
			buf.Append(getIndex());
			
			if (type != null)
			{
				buf.Append(", Type: ");
				buf.Append(type.ToString());
			}
			
			if (instances != null)
			{
				buf.Append(", Instances: (");
				buf.Append(instances.ToString());
				buf.Append(")\n");
			}
			
			if (instancesInUse != null)
			{
				buf.Append(", InstancesInUse: ");
				buf.Append(instancesInUse.ToString());
			}
			
			if (licenceOversubscribed != null)
			{
				buf.Append(", LicenceOversubscribed: (");
				buf.Append(licenceOversubscribed.ToString());
				buf.Append(")\n");
			}
			

			if (instancesAvailable != null)
			{
				buf.Append(", InstancesAvailable: ");
				buf.Append(instancesAvailable.ToString());
			}
			
			if (acquireLicence != null)
			{
				buf.Append(", AcquireLicence: (");
				buf.Append(acquireLicence.ToString());
				buf.Append(")\n");
			}
			
			if (releaseLicence != null)
			{
				buf.Append(", ReleaseLicence: (");
				buf.Append(releaseLicence.ToString());
				buf.Append(")\n");
			}
			if (instancesReserved != null)
			{
				buf.Append(", InstancesReserved: ");
				buf.Append(instancesReserved.ToString());
			}
			if (reservedInUse != null)
			{
				buf.Append(", ReservedInUse: ");
				buf.Append(reservedInUse.ToString());
			}

			return buf.ToString();
		}
		
		
		
		public InstalledLicence()
		{
			type = null;
			instances = null;
			instancesInUse = null;
			licenceOversubscribed = null;
			instancesAvailable = null;
			acquireLicence = null;
			releaseLicence = null;
			instancesReserved = null;
			reservedInUse = null;
		}
		
		/// <summary>
		/// Constructs a InstalledLicence instance. Create a new LicenceInfo with the passed
		/// LicenceInfo index. </summary>
		/// <param name="index"> the LicenceInfo index. </param>
		/// <returns> a new InstalledLicence object
		///  </returns>
		public InstalledLicence(int index):base(index)
		{
			type = null;
			instances = null;
			instancesInUse = null;
			licenceOversubscribed = null;
			instancesAvailable = null;
			acquireLicence = null;
			releaseLicence = null;
			instancesReserved = null;
			reservedInUse = null;
		}
		
		/// <summary>
		/// decode the fields in a BitArray and assigned the decoded fields to this object.
		/// @param data
		/// @param field
		/// @return </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// </param>
		/// <param name="field"> the field ref the field that indicates the next incoming data value
		/// </param>
		/// <exception cref="SSACommException"> if there is an error parsing the incoming data </exception>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					
					case ID_TYPE:
						type = (data.enums.LicenceTypeEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.LicenceTypeEnum)).getName());
						break;
					
					case ID_INSTANCES:
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, instances);
						}
						else
						{
							instances = (InstancesList) decodeListField(field, data, message, instances, java.lang.Class.FromType(typeof(InstancesList)).getName());
						}
						break;
					case ID_INSTANCES_IN_USE:
						int viousInstancesInUse = 0;
						if (instancesInUse != null)
							viousInstancesInUse = instancesInUse.getIntValue();
						instancesInUse = decodeCardinalField(field, data, message);
						int instancesInUseValue = 0;
						if (instancesInUse != null)
							instancesInUseValue = instancesInUse.getIntValue();
						if (viousInstancesInUse != instancesInUseValue) {
							//Trigger alarm when vious(Instances in use) != Instances in use
							setChangeValue(field.getIntValue(), viousInstancesInUse, instancesInUseValue);
						}
						break;
					case ID_LICENCE_OVERSUBSCRIBED:
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, licenceOversubscribed);
						}
						else
						{
							licenceOversubscribed = (Alarm.ValidLicenceAlarm) decodeEmbeddedObjectField(data, message, licenceOversubscribed, java.lang.Class.FromType(typeof(Alarm.ValidLicenceAlarm)).getName());
						}
						break;
					case ID_INSTANCES_AVAILABLE:
						int viousInstancesAvailable = 0;
						if (instancesAvailable != null)
							viousInstancesAvailable = instancesAvailable.getIntValue();
						instancesAvailable = decodeCardinalField(field, data, message);
						int instancesAvailableValue = 0;
						if (instancesAvailable != null)
							instancesAvailableValue = instancesAvailable.getIntValue();
						if (viousInstancesAvailable != instancesAvailableValue)
						{
							//Trigger alarm when vious(Instances available) != Instances available
							setChangeValue(field.getIntValue(), viousInstancesAvailable, instancesAvailableValue);
						}		
						break;
					
					case ID_ACQUIRE: // command
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, acquireLicence);
						}
						acquireLicence = decodeCommandField(data, message, acquireLicence, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
						break;
					case ID_RELEASE: // command
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, releaseLicence);
						}
						releaseLicence = decodeCommandField(data, message, releaseLicence, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
						break;
					case ID_INSTANCES_RESERVED:
						instancesReserved = decodeCardinalField(field, data, message);
						break;
					case ID_RESERVED_IN_USE:
						reservedInUse = decodeCardinalField(field, data, message);
						break;
					default:
						TraceLogger.LogWarning("Unknwon field: " + (object) field);
						throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
				}
			}
			catch (data.basictypes.MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException ex)
			{
				TraceLogger.LogException(ex);
				throw new comm.SSACommException(comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}
		
		public const int ID_ACQUIRE = 0x5;
		public const int ID_INSTANCES = 0x1;
		public const int ID_INSTANCES_AVAILABLE = 0x4;
		public const int ID_INSTANCES_IN_USE = 0x2;

		public const int ID_INSTANCES_RESERVED = 0x7;
		public const int ID_LICENCE_OVERSUBSCRIBED = 0x3;
		public const int ID_RELEASE = 0x6;
		public const int ID_RESERVED_IN_USE = 0x8;
		public const int ID_TYPE = 0x0;


		private const long serialVersionUID = 1L;
		
		public data.enums.LicenceTypeEnum type;
		public InstancesList instances;
		public data.basictypes.Cardinal instancesInUse;
		public Alarm.ValidLicenceAlarm licenceOversubscribed;
		public data.basictypes.Cardinal instancesAvailable;
		public Command acquireLicence;
		public Command releaseLicence;
		public data.basictypes.Cardinal instancesReserved;
		public data.basictypes.Cardinal reservedInUse;
	}
	
	
	/// <summary>
	/// The InstalledLicencesList class holds a list of installed licenses reported to the
	/// server.
	/// </summary>
	/// <version>  	1.0 04/10/26	</version>
	[Serializable]
	public class InstalledLicencesList:SortedDataObjectList
	{
		private const long serialVersionUID = -8553504152307126165L;
		
		/// <summary>
		/// Decode the Installed License List and assign it to this object.
		/// </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// </param>
		/// <param name="index"> the field index to the installed licences
		/// 
		/// </param>
		/// <exception cref="MessageFormatException"> if there is an error trying to parse the
		/// incoming data.
		/// 
		/// </exception>
		/// @return 
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
		{
			try
			{
				if (message.isGetRefObject())
				{
					return decodeGetRefObjectMessage(data, index.getIntValue());
				}
				else
					decodeListField(data, message, java.lang.Class.FromType(typeof(InstalledLicence)).getName(), index.getIntValue());
			}
			catch (data.basictypes.MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException ex)
			{
				TraceLogger.LogException(ex);
				throw new comm.SSACommException(comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}
		
		/// <summary>
		/// return the value at index key.
		/// </summary>
		/// <param name="key"> the field index to the installed licences that is to be
		/// returned
		/// </param>
		/// <returns> the intalled licence indexed by key
		///  </returns>
		public virtual InstalledLicence getElement(int key)
		{
			return (InstalledLicence) base.get(key);
		}
		
		/// <summary>
		/// Sets a reference to the parent object that this list is attached to.
		/// </summary>
		/// <param name="parent"> the parent of this DataObject. </param>
		public override void setParent(DataObjectInterface parent)
		{
			base.setParent(parent);
		}

		/// <summary>
		/// return a human readble representation of my instance.
		/// </summary>
		/// <returns> human readble representation of my instance
		///  </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			if (!isEmpty())
			{
				Array dataObjs = values().toArray();
				for (int ii = 0; ii < dataObjs.Length; ii++)
				{
					buf.Append(((InstalledLicence) dataObjs.GetValue(ii)).ToString());
					if (ii < dataObjs.Length - 1)
					{
						buf.Append("\n");
					}
				}
			}
			return buf.ToString();
		}
	}
	

/// <summary>
/// The SCNLicenceClientData structure holds a list of SCNClientEntries
/// </summary>
/// <version>  	2.0 	</version>
[Serializable]
public class SCNLicenceClientData:SortedDataObjectList
{
    private const long serialVersionUID = -8553504178273484788L;

    /// <summary>
    /// Decode the SCNLicenceClientData field value and assign it to this instance.
    /// </summary>
    /// <param name="data"> the BitArray containing the SSI message fields to be
    /// decoded.
    /// </param>
    /// <param name="message"> the SSIMessage ref the incoming message to
    /// specify which how to decode the field.
    /// </param>
    /// <param name="index"> the field index to the SCNLicenceList to be decoded
    /// 
    /// </param>
    /// <exception cref="MessageFormatException"> if there is an error trying to parse the
    /// incoming data.
    /// @return 
    /// </exception>
    public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
    {
        try
        {
            if (message.isGetRefObject())
            {
                return decodeGetRefObjectMessage(data, index.getIntValue());
            }
            else
                decodeListField(data, message, java.lang.Class.FromType(typeof(SCNClientEntry)).getName(), index.getIntValue());
        }
        catch (data.basictypes.MessageFormatException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
        }
        catch (CreateObjectException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.INSUFFICIENT_RESOURCE);
        }
        return null;
    }

    /// <summary>
    /// return the value at Hashtable location key, where key is the index of the ClientEntry object to return.
    /// </summary>
    /// <param name="key"> the index of the ClientEntry object to return
    /// </param>
    /// <returns> the desired ClientEntry object
    ///  </returns>
    public virtual SCNClientEntry getElement(int key)
    {
        return (SCNClientEntry)base.get(key);
    }
	
	/// <summary>
	/// Sets a reference to the parent object that this list is attached to.
	/// </summary>
	/// <param name="parent"> the parent of this DataObject. </param>
	public override void setParent(DataObjectInterface parent)
	{
		base.setParent(parent);
	}

    /// <summary>
    /// return a string representation of the the Client Licence List object.
    /// </summary>
    /// <returns> String representation of Client Licence List </returns>
    public override string ToString()
    {
        StringBuilder buf = new StringBuilder("");
        if (!isEmpty())
        {
            Array dataObjs = values().toArray();
            for (int ii = 0; ii < dataObjs.Length; ii++)
            {
                buf.Append(((SCNClientEntry)dataObjs.GetValue(ii)).ToString());
                if (ii < dataObjs.Length - 1)
                {
                    buf.Append("\n");
                }
            }
        }
        return buf.ToString();
    }
}//endclass SCNLicenceClientData


/// <summary>
/// The SCNClientEntry class holds an installed license status information.
/// </summary>
/// <version>  	2.0	</version>
[Serializable]
public class SCNClientEntry : DataObject
{
    private const long serialVersionUID = -238L;

    public data.enums.LicenceTypeEnum licenceType;
    public data.basictypes.Cardinal currentAlloc = null;
    public data.basictypes.Cardinal resNeed = null;
    public data.basictypes.Cardinal unresNeed = null;
	
	public const int ID_LICENCE_TYPE	= 0;
	public const int ID_CURRENT_ALLOC	= 1;
	public const int ID_RES_NEED		= 2;
	public const int ID_UNRES_NEED		= 3;

    public SCNClientEntry()
    {
        licenceType = null;
        currentAlloc = null;
        resNeed = null;
        unresNeed = null;
    }

    public SCNClientEntry(int index)
        : base(index)
    {
        licenceType = null;
        currentAlloc = null;
        resNeed = null;
        unresNeed = null;
    }

    /// <summary>
    /// decode the fields in a BitArray and assigned the decoded fields to this object.
    /// @param data
    /// @param field
    /// @return </summary>
    /// <param name="data"> the BitArray containing the SSI message fields to be
    /// decoded.
    /// </param>
    /// <param name="message"> the SSIMessage ref the incoming message to
    /// specify which how to decode the field.
    /// </param>
    /// <param name="field"> the field ref the field that indicates the next incoming data value
    /// </param>
    /// <exception cref="SSACommException"> if there is an error parsing the incoming data </exception>
    public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
    {
        try
        {
            switch (field.getIntValue())
            {
                case ID_LICENCE_TYPE:
                    licenceType = (data.enums.LicenceTypeEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.LicenceTypeEnum)).getName());
                    break;
                case ID_CURRENT_ALLOC:
                    currentAlloc = decodeCardinalField(field, data, message);
                    break;
                case ID_RES_NEED:
                    resNeed = decodeCardinalField(field, data, message);
                    break;
                case ID_UNRES_NEED:
                    unresNeed = decodeCardinalField(field, data, message);
                    break;
                default:
                    throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
            }
        }
        catch (data.basictypes.MessageFormatException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
        }
        catch (CreateObjectException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.INSUFFICIENT_RESOURCE);
        }
        return null;
    }

    /// <summary>
    /// return the value of the type field. </summary>
    /// <returns> the license type defined by the different TLicenseType.class enumerations </returns>
    public virtual data.enums.LicenceTypeEnum getLicenceType()
    {
        return licenceType;
    }

    /// <summary>
    /// return the current allocations. </summary>
    /// <returns> the number of lines that are ready for use </returns>
    public virtual data.basictypes.Cardinal getCurrentAlloc()
    {
        return currentAlloc;
    }

    /// <summary>
    /// return the reserved needed. </summary>
    /// <returns> the number of lines that are ready for use </returns>
    public virtual data.basictypes.Cardinal getResNeed()
    {
        return resNeed;
    }


    /// <summary>
    /// return the Unreserved needed. </summary>
    /// <returns> the number of lines that are ready for use </returns>
    public virtual data.basictypes.Cardinal getUnResNeed()
    {
        return unresNeed;
    }


    /// <summary>
    /// return a human representation of the object.
    /// </summary>
    /// <returns> String human representation of the object </returns>
    public override string ToString()
    {
        string retStr = "Index: " + getIndex();

        if (licenceType != null)
        {
            retStr += ", licenceType: " + licenceType.ToString();
        }
        if (currentAlloc != null)
        {
            retStr += ", currentAlloc: " + currentAlloc.ToString();
        }
        if (resNeed != null)
        {
            retStr += ", resNeed: " + resNeed.ToString();
        }
        if (unresNeed != null)
        {
            retStr += ", unresNeed: " + unresNeed.ToString();
        }

        return retStr;
    }
}//endclass SCNClientEntry


/// <summary>
/// The SCNLicenceServerData structure holds a list of SCNServerEntries
/// </summary>
/// <version>  	2.0 	</version>
[Serializable]
public class SCNLicenceServerData:SortedDataObjectList
{
    private const long serialVersionUID = -8553504178273484788L;

    /// <summary>
    /// Decode the SCNLicenceServerData field value and assign it to this instance.
    /// </summary>
    /// <param name="data"> the BitArray containing the SSI message fields to be
    /// decoded.
    /// </param>
    /// <param name="message"> the SSIMessage ref the incoming message to
    /// specify which how to decode the field.
    /// </param>
    /// <param name="index"> the field index to the SCNLicenceList to be decoded
    /// 
    /// </param>
    /// <exception cref="MessageFormatException"> if there is an error trying to parse the
    /// incoming data.
    /// @return 
    /// </exception>
    public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
    {
        try
        {
            if (message.isGetRefObject())
            {
                return decodeGetRefObjectMessage(data, index.getIntValue());
            }
            else
                decodeListField(data, message, java.lang.Class.FromType(typeof(SCNServerEntry)).getName(), index.getIntValue());
        }
        catch (data.basictypes.MessageFormatException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
        }
        catch (CreateObjectException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.INSUFFICIENT_RESOURCE);
        }
        return null;
    }

    /// <summary>
    /// return the value at Hashtable location key, where key is the index of the ServerEntry object to return.
    /// </summary>
    /// <param name="key"> the index of the ServerEntry object to return
    /// </param>
    /// <returns> the desired ServerEntry object
    ///  </returns>
    public virtual SCNServerEntry getElement(int key)
    {
        return (SCNServerEntry)base.get(key);
    }

	/// <summary>
	/// Sets a reference to the parent object that this list is attached to.
	/// </summary>
	/// <param name="parent"> the parent of this DataObject. </param>
	public override void setParent(DataObjectInterface parent)
	{
		base.setParent(parent);
	}

    /// <summary>
    /// return a string representation of the the Server Licence List object.
    /// </summary>
    /// <returns> String representation of Server Licence List </returns>
    public override string ToString()
    {
        StringBuilder buf = new StringBuilder("");
        if (!isEmpty())
        {
            Array dataObjs = values().toArray();
            for (int ii = 0; ii < dataObjs.Length; ii++)
            {
                buf.Append(((SCNServerEntry)dataObjs.GetValue(ii)).ToString());
                if (ii < dataObjs.Length - 1)
                {
                    buf.Append("\n");
                }
            }
        }
        return buf.ToString();
    }
}//endclass SCNLicenceServerData


/// <summary>
/// The SCNServerEntry class holds a server data entry.
/// </summary>
/// <version>  	2.0	</version>
[Serializable]
public class SCNServerEntry : DataObject
{
    public const int ID_PBX				= 0;
    public const int ID_TOKEN			= 1;
    public const int ID_LICENCE_LIST	= 2;

	private const long serialVersionUID = -2389L;

	public bool isServerTotalsEntry;
    public data.basictypes.IPAddress pbx;
    public data.basictypes.SSIString token;
    public SCNLicenceList scnLicenceList;

    public SCNServerEntry()
    {
        isServerTotalsEntry = false;
        pbx = null;
        token = null;
        scnLicenceList = null;
    }
	
	/// <summary>
    /// Copy constructor
    /// </summary>
	/// <param name="other"> the object to copy.
    /// </param>
	public SCNServerEntry(SCNServerEntry other)
	{
		isServerTotalsEntry = false;
        pbx = other.pbx;
        token = other.token;
        scnLicenceList = other.scnLicenceList;
	}

    public SCNServerEntry(int index)
        : base(index)
    {
        isServerTotalsEntry = false;
        pbx = null;
        token = null;
        scnLicenceList = null;
    }

    /// <summary>
    /// decode the fields in a BitArray and assigned the decoded fields to this object.
    /// @param data
    /// @param field
    /// @return </summary>
    /// <param name="data"> the BitArray containing the SSI message fields to be
    /// decoded.
    /// </param>
    /// <param name="message"> the SSIMessage ref the incoming message to
    /// specify which how to decode the field.
    /// </param>
    /// <param name="field"> the field ref the field that indicates the next incoming data value
    /// </param>
    /// <exception cref="SSACommException"> if there is an error parsing the incoming data </exception>
    public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
    {
        try
        {
            switch (field.getIntValue())
            {
                case ID_PBX:
                    pbx = decodeIPAddressField(field, data, message);
                    break;
                case ID_TOKEN:
                    token = decodeSSIStringField(field, data, message);
                    break;
                case ID_LICENCE_LIST:
                    if (message.isGetRefObject())
                    {
                        return decodeGetRefObjectMessage(data, scnLicenceList);
                    }
                    scnLicenceList = (SCNLicenceList)decodeListField(field, data, message, scnLicenceList, java.lang.Class.FromType(typeof(SCNLicenceList)).getName());
                    break;
                default:
                    throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
            }
        }
        catch (data.basictypes.MessageFormatException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
        }
        catch (CreateObjectException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.INSUFFICIENT_RESOURCE);
        }
        return null;
    }

    /// <summary>
    /// return the pbx. </summary>
    /// <returns> the pbx is the IPAddress of the PBX that has allocated the license. </returns>
    public virtual data.basictypes.IPAddress getPbx()
    {
        return pbx;
    }

    /// <summary>
    /// return the token. </summary>
    /// <returns> the token is a string that identifies the license pool that this license is in </returns>
    public virtual data.basictypes.SSIString getToken()
    {
        return token;
    }

    /// <summary>
    /// return the scnLicenceList. </summary>
    /// <returns> a list of licences of different types </returns>
    public virtual SCNLicenceList getSCNLicenceList()
    {
        return scnLicenceList;
    }


    /// <summary>
    /// return a human representation of the object.
    /// </summary>
    /// <returns> String human representation of the object </returns>
    public override string ToString()
    {
        return "Index: " + getIndex();
    }
}//endclass SCNServerEntry



/// <summary>
/// The SCNLicenceList class holds an list of installed Licences.
/// </summary>
/// <version>  	2.0	</version>
[Serializable]
public class SCNLicenceList : SortedDataObjectList
{
    private const long serialVersionUID = -8553504178273484123L;

    /// <summary>
    /// Decode the SCNLicenceList field value and assign it to this instance.
    /// </summary>
    /// <param name="data"> the BitArray containing the SSI message fields to be
    /// decoded.
    /// </param>
    /// <param name="message"> the SSIMessage ref the incoming message to
    /// specify which how to decode the field.
    /// </param>
    /// <param name="index"> the field index to the SCNLicence to be decoded
    /// 
    /// </param>
    /// <exception cref="MessageFormatException"> if there is an error trying to parse the
    /// incoming data.
    /// @return 
    /// </exception>
    public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
    {
        try
        {
            if (message.isGetRefObject())
            {
                return decodeGetRefObjectMessage(data, index.getIntValue());
            }
            else
                decodeListField(data, message, java.lang.Class.FromType(typeof(SCNLicence)).getName(), index.getIntValue());
        }
        catch (data.basictypes.MessageFormatException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
        }
        catch (CreateObjectException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.INSUFFICIENT_RESOURCE);
        }
        return null;
    }

    /// <summary>
    /// return the value at Hashtable location key, where key is the index of the scnLicence object to return.
    /// </summary>
    /// <param name="key"> the index of the scnLicence object to return
    /// </param>
    /// <returns> the desired scnLicence object
    ///  </returns>
    public virtual SCNLicence getElement(int key)
    {
        return (SCNLicence)base.get(key);
    }

	/// <summary>
	/// Sets a reference to the parent object that this list is attached to.
	/// </summary>
	/// <param name="parent"> the parent of this DataObject. </param>
	public override void setParent(DataObjectInterface parent)
	{
		base.setParent(parent);
	}
	

    /// <summary>
    /// return a string representation of the the SCNLicenceList object.
    /// </summary>
    /// <returns> String representation of scnLicenceList </returns>
    public override string ToString()
    {
        StringBuilder buf = new StringBuilder("");
        if (!isEmpty())
        {
            Array dataObjs = values().toArray();
            for (int ii = 0; ii < dataObjs.Length; ii++)
            {
                buf.Append(((SCNLicence)dataObjs.GetValue(ii)).ToString());
                if (ii < dataObjs.Length - 1)
                {
                    buf.Append("\n");
                }
            }
        }
        return buf.ToString();
    }
}//endclass SCNLicenceList


/// <summary>
/// The SCNLicence class holds the fields supported in an individual licence.
/// </summary>
/// <version>  	2.0	</version>
[Serializable]
public class SCNLicence : DataObject
{
    private const long serialVersionUID = -2393L;

    public const int ID_LICENCE_TYPE			= 0;
    public const int ID_LICENCE_REQ_RES			= 1;
    public const int ID_LICENCE_REQ_UNRES		= 2;
    public const int ID_LICENCE_ALLOC			= 3;
    public const int ID_LICENCE_TOTAL_AVAILABLE = 4;
    public const int ID_LICENCE_TOTAL_REQ_RES	= 5;
    public const int ID_LICENCE_TOTAL_REQ_UNRES	= 6;
    public const int ID_LICENCE_TOTAL_ALLOC		= 7;

    public data.enums.LicenceTypeEnum licenceType;
    public data.basictypes.SSIString licenceReqRes;
    public data.basictypes.SSIString licenceReqUnRes;
    public data.basictypes.SSIString licenceAlloc;
    public data.basictypes.Cardinal licenceTotalAvailable;
    public data.basictypes.Cardinal licenceTotalReqRes;
    public data.basictypes.Cardinal licenceTotalReqUnRes;
    public data.basictypes.Cardinal licenceTotalAlloc;

    public SCNLicence()
    {
        licenceType = null;
        licenceReqRes = null;
        licenceReqUnRes = null;
        licenceAlloc = null;
        licenceTotalAvailable = null;
        licenceTotalReqRes = null;
        licenceTotalReqUnRes = null;
        licenceTotalAlloc = null;
    }

    public SCNLicence(int index)
        : base(index)
    {
        licenceType = null;
        licenceReqRes = null;
        licenceReqUnRes = null;
        licenceAlloc = null;
        licenceTotalAvailable = null;
        licenceTotalReqRes = null;
        licenceTotalReqUnRes = null;
        licenceTotalAlloc = null;
    }

    /// <summary>
    /// decode the fields in a BitArray and assigned the decoded fields to this object.
    /// @param data
    /// @param field
    /// @return </summary>
    /// <param name="data"> the BitArray containing the SSI message fields to be
    /// decoded.
    /// </param>
    /// <param name="message"> the SSIMessage ref the incoming message to
    /// specify which how to decode the field.
    /// </param>
    /// <param name="field"> the field ref the field that indicates the next incoming data value
    /// </param>
    /// <exception cref="SSACommException"> if there is an error parsing the incoming data </exception>
    public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
    {
        try
        {
            switch (field.getIntValue())
            {
                case ID_LICENCE_TYPE:
                    licenceType = (data.enums.LicenceTypeEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.LicenceTypeEnum)).getName());
                    break;
                case ID_LICENCE_REQ_RES:
                    licenceReqRes = decodeSSIStringField(field, data, message);
                    break;
                case ID_LICENCE_REQ_UNRES:
                    licenceReqUnRes = decodeSSIStringField(field, data, message);
                    break;
                case ID_LICENCE_ALLOC:
                    licenceAlloc = decodeSSIStringField(field, data, message);
                    break;
                case ID_LICENCE_TOTAL_AVAILABLE:
                    licenceTotalAvailable = decodeCardinalField(field, data, message);
                    break;
                case ID_LICENCE_TOTAL_REQ_RES:
                    licenceTotalReqRes = decodeCardinalField(field, data, message);
                    break;
                case ID_LICENCE_TOTAL_REQ_UNRES:
                    licenceTotalReqUnRes = decodeCardinalField(field, data, message);
                    break;
                case ID_LICENCE_TOTAL_ALLOC:
                    licenceTotalAlloc = decodeCardinalField(field, data, message);
                    break;
                default:
                    throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
            }
        }
        catch (data.basictypes.MessageFormatException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
        }
        catch (CreateObjectException)
        {
            throw new comm.SSACommException((int)comm.SSACommException.INSUFFICIENT_RESOURCE);
        }
        return null;
    }

    /// <summary>
    /// return the value of the type field. </summary>
    /// <returns> the license type defined by the different TLicenseType.class enumerations </returns>
    public virtual data.enums.LicenceTypeEnum getLicenceType()
    {
        return licenceType;
    }

    /// <summary>
    /// return the Reserved Request. </summary>
    /// <returns> the number of lines that are ready for use </returns>
    public virtual data.basictypes.SSIString getLicenceReqRes()
    {
        return licenceReqRes;
    }

    /// <summary>
    /// return the Unreserved Request. </summary>
    /// <returns> the number of lines that are ready for use </returns>
    public virtual data.basictypes.SSIString getLicenceReqUnRes()
    {
        return licenceReqUnRes;
    }

    /// <summary>
    /// return the Alloc. </summary>
    /// <returns> Alloc </returns>
    public virtual data.basictypes.SSIString getLicenceAlloc()
    {
        return licenceAlloc;
    }

    /// <summary>
    /// return the Total Available. </summary>
    /// <returns> Total Available </returns>
    public virtual data.basictypes.Cardinal getLicenceTotalAvailable()
    {
        return licenceTotalAvailable;
    }

    /// <summary>
    /// return the Total Reserved Request. </summary>
    /// <returns> Total Reserved Request  </returns>
    public virtual data.basictypes.Cardinal getLicenceTotalReqRes()
    {
        return licenceTotalReqRes;
    }

    /// <summary>
    /// return the Total Unreserved Request. </summary>
    /// <returns> Total Unreserved Request </returns>
    public virtual data.basictypes.Cardinal getLicenceTotalReqUnRes()
    {
        return licenceTotalReqUnRes;
    }

    /// <summary>
    /// return the Total Alloc. </summary>
    /// <returns> Total Alloc </returns>
    public virtual data.basictypes.Cardinal getLicenceTotalAlloc()
    {
        return licenceTotalAlloc;
    }


    /// <summary>
    /// return a human representation of the object.
    /// </summary>
    /// <returns> String human representation of the object </returns>
    public override string ToString()
    {
        return "Index: " + getIndex();
    }
}//endclass SCNLicence



	/// <summary>
	/// The Instance structure holds the limit licence instance value string, status and expiry.
	/// </summary>
	/// <version>  	1.0 04/10/25	</version>
	[Serializable]
    public class Instance : DataObject
    {
		private const long serialVersionUID = 1L;
		public virtual data.basictypes.Cardinal getInstancesLicensed()
		{
			return instancesLicensed;
		}
		public virtual data.basictypes.SSIString getLicenceString()
		{
			return licenceString;
		}
		public virtual data.enums.LicenceStatusEnum getStatus()
		{
			return status;
		}

        /// <summary>
        /// getSource - return the source of the license instance.
        /// </summary>
		public virtual data.enums.LicenceSourceEnum getSource()
		{
			return source;
		}

        public const int ID_EXPIRY              = 2;
        public const int ID_INSTANCES_LICENSED  = 3;
        public const int ID_LICENCE_STRING      = 0;
        public const int ID_STATUS              = 1;
        public const int ID_SOURCE              = 4;
		
        /// <summary>
		/// return the licence expiry date </summary>
		public virtual data.basictypes.AbsoluteTime getExpiry()
		{
			return expiry;
		}
		
		/// <summary>
		/// return a human representation of the object.
		/// </summary>
		/// <returns> String human representation of the object </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("Index: ");
			buf.Append(getIndex());
			if (licenceString != null)
			{
				buf.Append(", LicenceString: ");
				buf.Append(licenceString.ToString());
			}
			if (status != null)
			{
				buf.Append(", Status: ");
				buf.Append(status.ToString());
			}
			if (expiry != null)
			{
				buf.Append(", Expiry: ");
				buf.Append(expiry.ToString());
			}
			if (instancesLicensed != null)
			{
				buf.Append(", InstancesLicensed: ");
				buf.Append(instancesLicensed.ToString());
			}

			if (source != null)
			{
				buf.Append(", Source: ");
				buf.Append(source.ToString());
			}

			return buf.ToString();
		}
		
		/// <summary>
		/// Constructs a LimitLicenceInstance instance. Create a new LimitLicenceInstance.
		/// </summary>
		public Instance()
		{
			licenceString = null;
			status = null;
			expiry = null;
			instancesLicensed = null;

			source = null;
		}
		/// <summary>
		/// Constructs a LimitLicenceInstance instance. Create a new LimitLicenceInstance with the passed
		/// LimitLicenceInstance index. </summary>
		/// <param name="index"> the LimitLicenceInstance index. </param>
		/// <returns> a new Instance object </returns>
		public Instance(int index):base(index)
		{
			licenceString = null;
			status = null;
			expiry = null;
			instancesLicensed = null;
			source = null;
		}
		
		/// <summary>
		/// decode the fields in a BitArray and assigned the decoded fields to this object.
		/// @param data
		/// @param field
		/// @return </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// </param>
		/// <param name="field"> the field ref the field that indicates the next incoming data value
		/// </param>
		/// <exception cref="SSACommException"> if there is an error parsing the incoming data </exception>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					case ID_LICENCE_STRING:
						licenceString = decodeSSIStringField(field, data, message);
						break;
					
					case ID_STATUS:
						status = (data.enums.LicenceStatusEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.LicenceStatusEnum)).getName());
						break;
					
					case ID_EXPIRY:
						expiry = decodeAbsoluteTimeField(field, data, message);
						break;
					
					case ID_INSTANCES_LICENSED:
						instancesLicensed = decodeCardinalField(field, data, message);
						break;	
						
					case ID_SOURCE:
						source = (data.enums.LicenceSourceEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.LicenceSourceEnum)).getName());
						break;

					default:
						TraceLogger.LogWarning("Unknwon field: " + (object) field);
						throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
				}
			}
			catch (data.basictypes.MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException ex)
			{
				TraceLogger.LogException(ex);
				throw new comm.SSACommException(comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}
		
        public data.basictypes.Cardinal instancesLicensed;
        public data.basictypes.SSIString licenceString;
        public data.enums.LicenceSourceEnum source;
        public data.enums.LicenceStatusEnum status;
        public data.basictypes.AbsoluteTime expiry;
		
	}
	
	
	/// <summary>
	/// The InstancesList class holds a list of Instances reported to the
	/// server.
	/// </summary>
	/// <version>  	1.0 04/10/26	</version>
	[Serializable]
	public class InstancesList:SortedDataObjectList
	{
		private const long serialVersionUID = 4964662519368400732L;
		
		/// <summary>
		/// Decode the InstancesList data and assign it to this object.
		/// </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// </param>
		/// <param name="index"> the field ref the index to be decoded
		/// </param>
		/// <exception cref="MessageFormatException"> if there is an error trying to parse the
		/// incoming data.
		/// @return 
		///  </exception>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
		{
			try
			{
				if (message.isGetRefObject())
				{
					return decodeGetRefObjectMessage(data, index.getIntValue());
				}
				else
					decodeListField(data, message, java.lang.Class.FromType(typeof(Instance)).getName(), index.getIntValue());
			}
			catch (data.basictypes.MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException ex)
			{
				TraceLogger.LogException(ex);
				throw new comm.SSACommException(comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}

		/// <summary>
		/// return the value of the element at index key.
		/// </summary>
		/// <param name="key"> the index to the instances that is to be
		/// returned
		/// </param>
		/// <returns> the instance indexed by key
		///  </returns>
		public virtual Instance getElement(int key)
		{
			return (Instance) base.get(key);
		}
		
		/// <summary>
		/// return a human readble representation of my instance.
		/// </summary>
		/// <returns> human readble representation of my instance
		///  </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			if (!isEmpty())
			{
				Array dataObjs = values().toArray();
				for (int ii = 0; ii < dataObjs.Length; ii++)
				{
					buf.Append(((Instance) dataObjs.GetValue(ii)).ToString());
					if (ii < dataObjs.Length - 1)
					{
						buf.Append("\n");
					}
				}
			}

			return buf.ToString();
		}
	}
	
	
	/// <summary>
	/// I am a LicenceError object. This represents the LicenceError data field
	/// in the SSI protocol suite.
	/// </summary>
	/// <seealso cref= SSIObject </seealso>
	[Serializable]
	public class LicenceError:DataObject
	{
		/// <summary>
		/// Returns alarm list that describes all licence errors that have occured </summary>
		/// <returns> list of licence errors </returns>
		public virtual LicenceErrorAlarmList getErrorAlarmList()
		{
			return errorAlarmList;
		}

		/// <summary>
		/// Returns number of grace days left before licensing service is restricted </summary>
		/// <returns> number of grace days left </returns>
		public virtual data.basictypes.Cardinal getGraceDays()
		{
			return graceDays;
		}
		
		/// <summary>
		/// Returns status of the web license manager and its services as reported by license </summary>
		/// <returns> status of the Web License Manager </returns>
		public virtual data.enums.WebLMStatusEnum getWebLMStatus()
		{
			return webLMStatus;
		}

		public const int ID_ERROR_ALARM_LIST = 1;
		public const int ID_GRACE_DAYS = 0;
		public const int ID_WEBLM_STATUS = 2;


		private const long serialVersionUID = 1L;
		public LicenceErrorAlarmList errorAlarmList;
		
		public data.basictypes.Cardinal graceDays;
		public data.enums.WebLMStatusEnum webLMStatus;


		
		/// <summary>
		/// Default constructor
		/// </summary>
		public LicenceError()
		{
			graceDays = null;
			errorAlarmList = null;
			webLMStatus = null;
		}
			
		/// <summary>
		/// Full constructor
		/// 
		/// Creates a LicenceError with the passed index.
		/// </summary>
		/// <param name="index"> the LicenceError index </param>
		public LicenceError(int index):base(index)
		{
			graceDays = null;
			errorAlarmList = null;
			webLMStatus = null;
		}
		
		/// <summary>
		/// Decode the SSI packet and assigned the decoded fields to this object.
		/// </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the <tt>SSIMessagesEnum</tt> message packet type that defines how
		/// to decode the data.
		/// </param>
		/// <param name="field"> the type identifier field that describes the incoming data
		/// type.
		/// </param>
		/// <exception cref="SSACommException"> the exception is thrown if there is an
		/// error parsing the incoming packet.  </exception>
        /// <remarks> This is the SSI decoder frame work method. It  decodes the fields in
		/// the passing bitfield according to the passed fields and message.  
		///  All messages that use this class must implement this method. It will be
		/// called by the decodeFields() method of the CommProcessor() interface.
		/// 
		/// @param data
		/// @param field
		/// @return </remarks>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					
					case ID_GRACE_DAYS:
						graceDays = decodeCardinalField(field, data, message);
						break;
					
					case ID_ERROR_ALARM_LIST:
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, errorAlarmList);
						}
						errorAlarmList = (LicenceErrorAlarmList) decodeListField(field, data, message, errorAlarmList, java.lang.Class.FromType(typeof(LicenceErrorAlarmList)).getName());
						break;

						
					case ID_WEBLM_STATUS:
						webLMStatus = (data.enums.WebLMStatusEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.WebLMStatusEnum)).getName());
						break;
					
					default:
						throw new comm.SSACommException((int) comm.SSACommException.ARGS_NOT_AVAIL);
				}
			}
			catch (data.basictypes.MessageFormatException )
			{
                throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException)
			{
				throw new comm.SSACommException((int) comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}
        
		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns> string representation of object </returns>
		public override string ToString()
		{
			string retStr = "Index: " + getIndex();
			
			if (graceDays != null)
			{
				retStr += ", GraceDays: " + graceDays.ToString();
			}
			
			if (errorAlarmList != null)
			{
				retStr += ", LicenceString: " + errorAlarmList.ToString();
			}

			if (webLMStatus != null)
			{
				retStr += ", WebLMStatus: " + webLMStatus.ToString();
			}
						
			return retStr;
		}
	}
	
	/// <summary>
	/// The LicenceErrorAlarmInfo holds the linking indexing value and the actual LicenceErrorAlarm object.
	/// </summary>
	/// <version>  	1.0	</version>
	[Serializable]
	public class LicenceErrorAlarmInfo:DataObject
	{
		public const int ID_ALARM_INFO = 0;


		private const long serialVersionUID = 1L;
		public Alarm.LicenceErrorAlarm licenceErrorAlarm;
		
		/// <summary>
		/// Constructs a LicenceErrorAlarmInfo instance. Creates a new LicenceErrorAlarmInfo</summary>
		public LicenceErrorAlarmInfo()
		{
			licenceErrorAlarm = null;
		}
		
		/// <summary>
		/// Create a new LicenceErrorAlarmInfo.
		/// </summary>
		/// <param name="parent"> the reference to my parent object </param>
		public LicenceErrorAlarmInfo(DataObjectInterface parent)
		{
			licenceErrorAlarm = null;
			setParent(parent);
		}
		
		/// <summary>
		/// Create a new LicenceErrorAlarm with the passed LicenceErrorAlarm index.
		/// </summary>
		/// <param name="index"> : int -- the LicenceErrorAlarm index. </param>
		public LicenceErrorAlarmInfo(int index):base(index)
		{
			licenceErrorAlarm = null;
		}
		
		/// <summary>
		/// Create a new LicenceErrorAlarm with the passed LicenceErrorAlarm index.
		/// </summary>
		/// <param name="index"> The LicenceErrorAlarm index. </param>
		/// <param name="parent"> the reference to my parent object </param>
		public LicenceErrorAlarmInfo(int index, DataObjectInterface parent):base(index)
		{
			licenceErrorAlarm = null;
			setParent(parent);
		}
		
		/// <summary>
		/// Create a new LicenceErrorAlarmInfo index.
		/// </summary>
		/// <param name="index"> The LicenceErrorAlarm index. </param>
		/// <param name="alarm"> The current LicenceErrorAlarm </param>
		/// <param name="parent"> the reference to my parent object </param>
		public LicenceErrorAlarmInfo(int index, Alarm.LicenceErrorAlarm alarm, DataObjectInterface parent):base(index)
		{
			licenceErrorAlarm = alarm;
			setParent(parent);
		}

		/// <summary>
		/// decode the fields in a BitArray and assigned the decoded fields to this object.
		/// @param data
		/// @param field
		/// @return </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// 
		/// </param>
		/// <param name="field"> the field ref the field that indicates the next incoming data value
		/// </param>
		/// <exception cref="SSACommException"> if there is an error parsing the incoming data </exception>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				if (field.getIntValue() != ID_ALARM_INFO)
				{
					throw new comm.SSACommException((int) comm.SSACommException.ARGS_NOT_AVAIL);
				}
				else
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, licenceErrorAlarm);
					}
					else
					{
						licenceErrorAlarm = (Alarm.LicenceErrorAlarm) decodeEmbeddedObjectField(data, message, licenceErrorAlarm, java.lang.Class.FromType(typeof(Alarm.LicenceErrorAlarm)).getName());
						if (licenceErrorAlarm != null)
						{
							licenceErrorAlarm.setIndex(getIndex());
						}
					}
				}
			}
			catch (data.basictypes.MessageFormatException )
			{
                throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException)
			{
				throw new comm.SSACommException((int) comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}

		/// <summary>
		/// Return a LicenceErrorAlarm object </summary>
		/// <returns> LicenceErrorAlarm </returns>
		public virtual Alarm.LicenceErrorAlarm getLicenceErrorAlarm()
		{
			return licenceErrorAlarm;
		}
		
		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns> string representation of object </returns>
		public override string ToString()
		{
			string retStr = "";
			if (licenceErrorAlarm != null)
			{
				return retStr + "LicenceErrorAlarm: (" + licenceErrorAlarm.ToString() + ")";
			}
			else
				return retStr + "LicenceErrorAlarmEntry: (Index: " + getIndex() + ")";
		}
	}
	
	/// <summary>
	/// I am a LicenceErrorAlarm list. My key is the LicenceErrorAlarm index.
	/// </summary>
	[Serializable]
	public class LicenceErrorAlarmList:SortedDataObjectList
	{
		private const long serialVersionUID = 7777119235292747175L;
		
		/// <summary>
		/// Decode the SSI message and assign the proper field into the stub class instance. This class
		/// represents messages that contain a list of TLicencerrorlistentry and may be used by
		/// <tt>SSIMessagesEnum</tt> as a reference.
		/// @param data
		/// @param message
		/// @param index
		/// @return 
		/// @exception  MessageFormatException if encoding fails or if at run-time the stub encounters a
		/// data format that it can not process. </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// </param>
		/// <param name="index"> the field ref the incoming field identifier
		///  </param>
		/// <exception cref="MessageFormatException"> if there is an error parsing the incoming data </exception>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
		{
			try
			{
				if (message.isGetRefObject())
				{
					return decodeGetRefObjectMessage(data, index.getIntValue());
				}
				else
					decodeListField(data, message, java.lang.Class.FromType(typeof(LicenceErrorAlarmInfo)).getName(), index.getIntValue());
			}
			catch (data.basictypes.MessageFormatException )
			{
				throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException)
			{
				throw new comm.SSACommException((int) comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}
		
		/// <summary>
		/// Sets parent reference
		/// </summary>
		/// <param name="obj"> ref to parent </param>
		public override void setParent(DataObjectInterface obj)
		{
			base.setParent(obj);
		}

		/// <summary>
		/// return a human readble representation of my instance.
		/// </summary>
		/// <returns> human readble representation of my instance
		///  </returns>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder("");
			if (!isEmpty())
			{
				Array dataObjs = values().toArray();
				for (int ii = 0; ii < dataObjs.Length; ii++)
				{
					buf.Append(((LicenceErrorAlarmInfo) dataObjs.GetValue(ii)).ToString());
					if (ii < dataObjs.Length - 1)
					{
						buf.Append("\n");
					}
				}
			}
			return buf.ToString();
		}
	}

	/// <summary>
	/// The WebLicensing structure holds a list of alarms
	/// </summary>
	/// <version>  	1.0 	</version>
	[Serializable]
	public class WebLicensing:DataObject
	{
		public const int ID_SERVER_ALARM_LIST = 0;


		private const long serialVersionUID = 1L;

		
		public LicenceServerAlarmList serverAlarmList = null;
		
		/// <summary>
		/// Decode the Notify  field and assigned the decoded fields to the Status list.
		/// @param data
		/// @param field
		/// @return 
		/// @exception  MessageFormatException if ... </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// </param>
		/// <param name="field"> the field identifier for the field that specify the next incoming data
		/// field.
		///  </param>
		/// <exception cref="SSACommException"> if there is an error parsing the incoming data </exception>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				if (field.getIntValue() != ID_SERVER_ALARM_LIST)
				{
					throw new comm.SSACommException((int) comm.SSACommException.ARGS_NOT_AVAIL);
				}
				else
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, serverAlarmList);
					}
					serverAlarmList = (LicenceServerAlarmList) decodeListField(field, data, message, serverAlarmList, java.lang.Class.FromType(typeof(LicenceServerAlarmList)).getName());
				}
			}
			catch (data.basictypes.MessageFormatException  )
			{
                throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException)
			{
				throw new comm.SSACommException((int) comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}
		/// <summary>
		/// return the list of licence server alarms.
		/// </summary>
		public virtual LicenceServerAlarmList getServerAlarmList()
		{
			return serverAlarmList;
		}
		
		/// <summary>
		/// return a string represantation of the object.
		/// </summary>
		/// <returns> string human readble representation of the object
		///  </returns>
		public override string ToString()
		{
			string retStr = "";
			
			if (serverAlarmList != null)
			{
				retStr += ", ServerAlarms: " + serverAlarmList.ToString();
			}
			return retStr;
		}
	}
	
	/// <summary>
	/// I am a LicenceServerAlarm list. My key is the LicenceServerAlarm index.
	/// </summary>
    [Serializable]
    public class LicenceServerAlarmList : SortedDataObjectList
    {
        private const long serialVersionUID = 7777119235292747175L;

        /// <summary>
        /// Decode the SSI message and assign the proper field into the stub class instance. This class
        /// represents messages that contain a list of TLicencerrorlistentry and may be used by
        /// <tt>SSIMessagesEnum</tt> as a reference.
        /// @param data
        /// @param message
        /// @param index
        /// @return 
        /// @exception  MessageFormatException if encoding fails or if at run-time the stub encounters a
        /// data format that it can not process. </summary>
        /// <param name="data"> the BitArray containing the SSI message fields to be
        /// decoded.
        /// </param>
        /// <param name="message"> the SSIMessage ref the incoming message to
        /// specify which how to decode the field.
        /// </param>
        /// <param name="index"> the field ref the incoming field identifier
        ///  </param>
        /// <exception cref="MessageFormatException"> if there is an error parsing the incoming data </exception>
        public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
        {
            try
            {
                if (message.isGetRefObject())
                {
                    return decodeGetRefObjectMessage(data, index.getIntValue());
                }
                else
                    decodeListField(data, message, java.lang.Class.FromType(typeof(LicenceServerAlarmInfo)).getName(), index.getIntValue());
            }
            catch (data.basictypes.MessageFormatException)
            {
                throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
            }
            catch (CreateObjectException)
            {
                throw new comm.SSACommException((int)comm.SSACommException.INSUFFICIENT_RESOURCE);
            }
            return null;
        }

        /// <summary>
        /// Sets parent reference
        /// </summary>
        /// <param name="obj"> ref to parent </param>
        public override void setParent(DataObjectInterface obj)
        {
            base.setParent(obj);
        }

        /// <summary>
        /// return a human readble representation of my instance.
        /// </summary>
        /// <returns> human readble representation of my instance
        ///  </returns>
        public override string ToString()
        {
            StringBuilder buf = new StringBuilder("");
            if (!isEmpty())
            {
                Array dataObjs = values().toArray();
                for (int ii = 0; ii < dataObjs.Length; ii++)
                {
                    buf.Append(((LicenceServerAlarmInfo)dataObjs.GetValue(ii)).ToString());
                    if (ii < dataObjs.Length - 1)
                    {
                        buf.Append("\n");
                    }
                }
            }
            return buf.ToString();
        }
    }

	/// <summary>
	/// The LicenceServerAlarmInfo holds the linking indexing value and the actual LicenceServerAlarm object.
	/// </summary>
	/// <version>  	1.0	</version>
	[Serializable]
	public class LicenceServerAlarmInfo:DataObject
	{
		public const int ID_ALARM_INFO = 0;


		private const long serialVersionUID = 1L;
		public Alarm.LicenceServerAlarm licenceServerAlarm;
		
		/// <summary>
		/// Constructs a LicenceServerAlarmInfo instance. Create a new LicenceServerAlarmInfo.
		/// </summary>
		public LicenceServerAlarmInfo()
		{
			licenceServerAlarm = null;
		}
		
		/// <summary>
		/// Create a new LicenceServerAlarmInfo.
		/// </summary>
		/// <param name="parent"> the reference to my parent object </param>
		public LicenceServerAlarmInfo(DataObjectInterface parent)
		{
			licenceServerAlarm = null;
			setParent(parent);
		}
		
		/// <summary>
		/// Create a new LicenceServerAlarm with the passed LicenceServerAlarm index.
		/// </summary>
		/// <param name="index"> the LicenceServerAlarm index.
		///  </param>
		public LicenceServerAlarmInfo(int index):base(index)
		{
		    licenceServerAlarm = null;
		}
		
		/// <summary>
		/// Create a new LicenceServerAlarm with the passed LicenceServerAlarm index.
		/// </summary>
		/// <param name="index"> The LicenceServerAlarm index.
		/// </param>
		/// <param name="parent"> the reference to my parent object </param>
		public LicenceServerAlarmInfo(int index, DataObjectInterface parent):base(index)
		{
			licenceServerAlarm = null;
			setParent(parent);
		}
		
		/// <summary>
		/// Create a new LicenceServerAlarmInfo index.
		/// </summary>
		/// <param name="index"> The LicenceServerAlarm index.
		/// </param>
		/// <param name="alarm"> The current LicenceServerAlarm </param>
		/// <param name="parent"> the reference to my parent object </param>
		public LicenceServerAlarmInfo(int index, Alarm.LicenceServerAlarm alarm, DataObjectInterface parent):base(index)
		{
			licenceServerAlarm = alarm;
			setParent(parent);
		}
		
		/// <summary>
		/// decode the fields in a BitArray and assigned the decoded fields to this object.
		/// @param data
		/// @param field
		/// @return </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// </param>
		/// <param name="field"> the field ref the field that indicates the next incoming data value
		/// </param>
		/// <exception cref="SSACommException"> if there is an error parsing the incoming data </exception>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				if (field.getIntValue() != ID_ALARM_INFO)
				{
					throw new comm.SSACommException((int) comm.SSACommException.ARGS_NOT_AVAIL);
				}
				else
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, licenceServerAlarm);
					}
					else
					{
						licenceServerAlarm = (Alarm.LicenceServerAlarm) decodeEmbeddedObjectField(data, message, licenceServerAlarm, java.lang.Class.FromType(typeof(Alarm.LicenceServerAlarm)).getName());
						if (licenceServerAlarm != null)
						{
							licenceServerAlarm.setIndex(getIndex());
						}
					}
				}
			}
			catch (data.basictypes.MessageFormatException  )
			{
                throw new comm.SSACommException((int)comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException)
			{
				throw new comm.SSACommException((int) comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}

		/// <summary>
		/// Return a LicenceServerAlarm object </summary>
		/// <returns> LicenceServerAlarm </returns>
		public virtual Alarm.LicenceServerAlarm getLicenceServerAlarm()
		{
			return licenceServerAlarm;
		}
		
		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns> string representation of object </returns>
		public override string ToString()
		{
			string retStr = "";
			if (licenceServerAlarm != null)
			{
				return retStr + "LicenceServerAlarm: (" + licenceServerAlarm.ToString() + ")";
			}
			else
				return retStr + "LicenceServerAlarmEntry: (Index: " + getIndex() + ")";
		}
	}

	/// <summary>
	/// I am a SCN Licensing object. This object contains SCN licensing related data.
	/// </summary>
	/// <seealso cref= SSIObject </seealso>
	[Serializable]
	public class SCNLicensingInfo:DataObject
	{
		public const int ID_SCN_PRIMARY_SERVER		= 0;
		public const int ID_SCN_SERVER_ADDRESS		= 1;
		public const int ID_SCN_LAST_REFRESH		= 2;
		public const int ID_SCN_CLIENT_DATA			= 3;
		public const int ID_SCN_SERVER_DATA			= 4;
        public const int ID_SCN_MAX_SOFTWARE_UPGRADE = 5;
        public const int ID_SCN_UPGRADE_DEFICIENCY = 6;

		private const long serialVersionUID = 1L;

		public bool										primaryServer			= false;
		public data.basictypes.IPAddress				serverAddress			= null;
		public data.basictypes.AbsoluteTime				lastRefreshTime			= null;
		public SCNLicenceClientData						scnClientData			= null;
		public SCNLicenceServerData						scnServerData			= null;
        public data.basictypes.Cardinal                 maxSoftwareUpgrade      = null;
        public data.basictypes.Cardinal                 upgradeDeficiency       = null;

		/// <summary>
		/// Decode the Notify  field and assigned the decoded fields to the Status list.
		/// @param data
		/// @param field
		/// @return 
		/// @exception  MessageFormatException if ... </summary>
		/// <param name="data"> the BitArray containing the SSI message fields to be
		/// decoded.
		/// </param>
		/// <param name="message"> the SSIMessage ref the incoming message to
		/// specify which how to decode the field.
		/// </param>
		/// <param name="field"> the field identifier for the field that specify the next incoming data
		/// field.
		///  </param>
		/// <exception cref="SSACommException"> if there is an error parsing the incoming data </exception>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field )
		{
			try
			{
				switch (field.getIntValue())
				{
					// primary SCN Server
					case ID_SCN_PRIMARY_SERVER:
						primaryServer = decodeBooleanField(field, data, message);
						break;
						
					// SCN Server Address
					case ID_SCN_SERVER_ADDRESS:
						serverAddress = decodeIPAddressField(field, data, message); 
						break;
						
					// time of last refresh from : hours, minutes, seconds and day
					case ID_SCN_LAST_REFRESH:
						lastRefreshTime = decodeAbsoluteTimeField(field, data, message);
						break;					
						
					// Client SCN Licensing Info containing [ Token, Types of Licenses, Integer values for each license type] sent to Server
					case ID_SCN_CLIENT_DATA:
						scnClientData = (SCNLicenceClientData)decodeListField(field, data, message, scnClientData, java.lang.Class.FromType(typeof(SCNLicenceClientData)).getName());
						break;					
						
					// Server SCN Licensing Info containing [ Server Address|Token, Types of Licenses, Integer values for each license type] sent by the server
					case ID_SCN_SERVER_DATA:
						scnServerData = (SCNLicenceServerData)decodeListField(field, data, message, scnServerData, java.lang.Class.FromType(typeof(SCNLicenceServerData)).getName());
						break;					

                    // Maximum upgrade license that can be installed
                    case ID_SCN_MAX_SOFTWARE_UPGRADE:
                        maxSoftwareUpgrade = decodeCardinalField(field, data, message);
						break;

                    case ID_SCN_UPGRADE_DEFICIENCY:
                        upgradeDeficiency = decodeCardinalField(field, data, message);
						break;

					default:
						throw new comm.SSACommException((int) comm.SSACommException.ARGS_NOT_AVAIL);
				}
			}
			catch (data.basictypes.MessageFormatException)
			{
				throw new comm.SSACommException((int) comm.SSACommException.ARGS_NOT_AVAIL);
			}
			catch (CreateObjectException)
			{
				throw new comm.SSACommException((int) comm.SSACommException.INSUFFICIENT_RESOURCE);
			}
			return null;
		}

		/// <summary>
		/// return the scnClientData. </summary>
		/// <returns> returns the scnClientData </returns>
		public virtual SCNLicenceClientData getClientData()
		{
			return scnClientData;
		}

		/// <summary>
		/// return the lastRefreshTime. </summary>
		/// <returns> returns the lastRefreshTime </returns>
		public virtual data.basictypes.AbsoluteTime getLastRefreshTime()
		{
			return lastRefreshTime;
		}

        /// <summary>
        /// return the maxSoftwareUpgrade. </summary>
        /// <returns> returns the maxSoftwareUpgrade </returns>
        public virtual data.basictypes.Cardinal getMaxSoftwareUpgrade()
        {
            return maxSoftwareUpgrade;
        }

		/// <summary>
		/// return the primaryServer. </summary>
		/// <returns> returns the primaryServer </returns>
		public virtual bool getPrimaryServer()
		{
			return primaryServer;
		}

		/// <summary>
		/// return the serverAddress. </summary>
		/// <returns> returns the serverAddress </returns>
		public virtual data.basictypes.IPAddress getServerAddress()
		{
			return serverAddress;
		}

		/// <summary>
		/// return the scnServerData. </summary>
		/// <returns> returns the scnServerData </returns>
		public virtual SCNLicenceServerData getServerData()
		{
			return scnServerData;
		}

        /// <summary>
        /// return the upgradeDeficiency. </summary>
        /// <returns> returns the upgradeDeficiency </returns>
        public virtual data.basictypes.Cardinal getUpgradeDeficiency()
        {
            return upgradeDeficiency;
        }

		/// <summary>
		/// return a human representation of the object.
		/// </summary>
		/// <returns> String human representation of the object </returns>
		public override string ToString()
		{
			string retStr = "Index: " + getIndex();
			retStr += ", primaryServer: " + BooleantoString(primaryServer);
			if (serverAddress != null)
			{
				retStr += ", serverAddress: " + serverAddress.ToString();
			}
			if (lastRefreshTime != null)
			{
				retStr += ", lastRefreshTime: " + lastRefreshTime.ToString();
			}
			if (scnClientData != null)
			{
				retStr += ", scnClientData: " + scnClientData.ToString();
			}
			if (scnServerData != null)
			{
				retStr += ", scnServerData: " + scnServerData.ToString();
			}

            if (maxSoftwareUpgrade != null)
            {
                retStr += ", MaxSoftwareUpgrade: " + maxSoftwareUpgrade.ToString();
            }
            if (upgradeDeficiency != null)
            {
                retStr += ", UpgradeDeficiency: " + upgradeDeficiency.ToString();
            }
			return retStr;
		}
	}
}//endclass LicenceInfo
}
