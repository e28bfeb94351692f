/*
 * Decodes security alarm data from a bit-array message, one numbered field at a time, into a tree
 * of objects: SecurityInfo holds a TLS alarm list, an SRTP alarm list and one SCEP link alarm;
 * each list holds entries keyed by index, and each entry wraps one alarm with addresses, ports, a
 * type and, for SRTP, calling and called strings. Every decodeFields switches on the field number
 * it is given. For a get-ref-object message it returns the result of decodeGetRefObjectMessage for
 * the addressed child and leaves the stored value alone; otherwise it decodes into the member and
 * returns null. MessageFormatException becomes a DECODING_ERROR SSACommException and
 * CreateObjectException an IMPLEMENTATION_ERROR. The ToString and description methods append only
 * the parts that are not null, using localized labels from ViewsProp.
 */
using System;
using data.basictypes;
using data.enums;
namespace data.objects
{
	
	/// <summary>
	/// Top-level holder of the three security alarm groups. Members start null and are set only
	/// when their own field number is decoded, so any of them may still be null afterwards.
	/// </summary>
	public class SecurityInfo : DataObject
	{
		/// <summary>
		/// Field numbers matched in decodeFields: 0 fills the TLS list, 1 the SRTP list and 2 the
		/// SCEP link alarm. Changing a value changes which incoming field lands in which member.
		/// </summary>
		public const int ID_SCEP_LINK_ALARM = 2;
		public const int ID_SRTP_ALARM_LIST = 1;
		public const int ID_TLS_ALARM_LIST = 0;
		private const long serialVersionUID = 1L;
		
		/// <summary> @uml.property  name="scepLinkAlarm"</summary>
		public Alarm.SCEPLinkAlarm scepLinkAlarm;
		
		/// <summary> @uml.property  name="srtpalarms"</summary>
		public SecurityAlarmSRTPList srtpalarms;
		
		/// <summary> @uml.property  name="tlsalarms"</summary>
		public SecurityAlarmTLSList tlsalarms;
		
		public SecurityInfo()
		{
			tlsalarms = null;
			srtpalarms = null;
			scepLinkAlarm = null;
		}
		/// <summary>
		/// The index goes to the base object and is what getIndex reports in ToString; the children
		/// stay null until decoded.
		/// </summary>
		public SecurityInfo(int index) : base(index)
		{
			tlsalarms = null;
			srtpalarms = null;
			scepLinkAlarm = null;
		}
		/// <summary>
		/// Example: field 1 with an ordinary message passes the current srtpalarms, which may be
		/// null, and the SRTP list type name to decodeListField, stores the cast result and returns
		/// null. The same field with a get-ref message instead returns whatever
		/// decodeGetRefObjectMessage yields for srtpalarms.
		/// </summary>
		public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					
					// The get-ref check comes first so that a reference request returns at once
					// without overwriting the stored list.
					case ID_TLS_ALARM_LIST:  if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, tlsalarms);
						}
						// The existing list and the type name both go to the helper, and its
						// result must cast to SecurityAlarmTLSList or the cast throws.
						tlsalarms = (SecurityAlarmTLSList) decodeListField(field, data, message, tlsalarms, java.lang.Class.FromType(typeof (SecurityAlarmTLSList)).getName());
						break;
					
					case ID_SRTP_ALARM_LIST:  if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, srtpalarms);
						}
						srtpalarms = (SecurityAlarmSRTPList) decodeListField(field, data, message, srtpalarms, java.lang.Class.FromType(typeof (SecurityAlarmSRTPList)).getName());
						break;
					
					case ID_SCEP_LINK_ALARM:  if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, scepLinkAlarm);
						}
						// The SCEP alarm is a single embedded object rather than a list, so it
						// goes through decodeEmbeddedObjectField, which takes no field argument.
						scepLinkAlarm = (Alarm.SCEPLinkAlarm) decodeEmbeddedObjectField(data, message, scepLinkAlarm, java.lang.Class.FromType(typeof (Alarm.SCEPLinkAlarm)).getName());
						break;
					
					// A field number outside 0 to 2 is treated as malformed input.
					default: 
						throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
					
				}
			}
			catch (MessageFormatException)
			{
				// Format problems in the incoming bits are reported as a decoding error.
				throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException)
			{
				// Failure to build an object from a type name is reported as an implementation
				// error, not a data error.
				throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
			}
			// Reached only after an ordinary decode, so callers get a non-null result only from
			// the get-ref branches.
			return null;
		}
		public virtual Alarm.SCEPLinkAlarm getSCEPLinkAlarm()
		{
			return scepLinkAlarm;
		}
		public virtual SecurityAlarmSRTPList getSRTPAlarms()
		{
			return srtpalarms;
		}
		public virtual SecurityAlarmTLSList getTLSAlarms()
		{
			return tlsalarms;
		}
		/// <summary>
		/// Starts with "Index: n" and adds each child that is not null, in the fixed order TLS,
		/// SRTP, SCEP, each followed by a newline and a space. Example: index 3 with only TLS set
		/// gives "Index: 3, TLSAlarms: (...)\n ".
		/// </summary>
		public override string ToString()
		{
			System.String text = new System.Text.StringBuilder().Append("Index: ").Append(getIndex()).ToString();
			if (tlsalarms != null)
			{
				text = new System.Text.StringBuilder().Append(text).Append(", TLSAlarms: (").Append(tlsalarms.ToString()).Append(")\n ").ToString();
			}
			if (srtpalarms != null)
			{
				text = new System.Text.StringBuilder().Append(text).Append(", SRTPAlarms: (").Append(srtpalarms.ToString()).Append(")\n ").ToString();
			}
			if (scepLinkAlarm != null)
			{
				text = new System.Text.StringBuilder().Append(text).Append(", SCEPLinkAlarm: (").Append(scepLinkAlarm.ToString()).Append(")\n ").ToString();
			}
			return text;
		}
		
		/// <summary>
		/// List element that wraps one SRTP alarm under field number 0.
		/// </summary>
		public class SecurityAlarmSRTPEntry : DataObject
		{
			public const int ID_SECURITY_SRTP_ALARM = 0;
			private const long serialVersionUID = 1L;
			
			/// <summary> @uml.property  name="securitySRTPAlarm"</summary>
			public SecuritySRTPAlarm securitySRTPAlarm;
			
			public SecurityAlarmSRTPEntry()
			{
				securitySRTPAlarm = null;
			}
			
			public SecurityAlarmSRTPEntry(int index) : base(index)
			{
				securitySRTPAlarm = null;
			}
			/// <summary>
			/// Only field 0 is valid; it either answers a get-ref request for the wrapped alarm or
			/// decodes it as an embedded object.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_SECURITY_SRTP_ALARM:  if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, securitySRTPAlarm);
							}
							securitySRTPAlarm = (SecuritySRTPAlarm) decodeEmbeddedObjectField(data, message, securitySRTPAlarm, java.lang.Class.FromType(typeof (SecuritySRTPAlarm)).getName());
							break;
						
						default: 
							throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
						
					}
				}
				catch (MessageFormatException)
				{
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			/// <summary>
			/// Returns null until field 0 has been decoded.
			/// </summary>
			public virtual SecuritySRTPAlarm getSecurityAlarmEntry()
			{
				return securitySRTPAlarm;
			}
			/// <summary>
			/// Same layout as the outer ToString but with no trailing newline, e.g. "Index: 4,
			/// SecurityAlarm: (...)".
			/// </summary>
			public override string ToString()
			{
				System.String text = new System.Text.StringBuilder().Append("Index: ").Append(getIndex()).ToString();
				if (securitySRTPAlarm != null)
				{
					text = new System.Text.StringBuilder().Append(text).Append(", SecurityAlarm: (").Append(securitySRTPAlarm.ToString()).Append(")").ToString();
				}
				return text;
			}
		}
		
		/// <summary>
		/// Sorted list of SRTP entries. Here the Cardinal argument is the element index, not a
		/// field number.
		/// </summary>
		public class SecurityAlarmSRTPList : SortedDataObjectList
		{
			private const long serialVersionUID = - 276816124815611858L;
			/// <summary>
			/// A get-ref request returns the result for the element at that index; otherwise
			/// decodeListField gets the entry type name and the index so it can place an SRTP entry
			/// at that position.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					else
					{
						decodeListField(data, message, java.lang.Class.FromType(typeof (SecurityAlarmSRTPEntry)).getName(), index.getIntValue());
					}
				}
				catch (MessageFormatException)
				{
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			/// <summary>
			/// The stored value must be a SecurityAlarmSRTPEntry, or the cast throws.
			/// </summary>
			public virtual SecurityAlarmSRTPEntry getElement(int key)
			{
				return (SecurityAlarmSRTPEntry) get(key);
			}
			/// <summary>
			/// Joins the entries' strings in the order values() returns them; an empty list gives
			/// "".
			/// </summary>
			public override string ToString()
			{
				System.Text.StringBuilder buffer = new System.Text.StringBuilder("");
				if (isEmpty() != true)
				{
					System.Object[] objArray = values().toArray();
					for (int i = 0; i < objArray.Length; i++)
					{
						buffer.Append(((SecurityAlarmSRTPEntry) objArray[i]).ToString());
						// The newline goes only between entries, so two entries give "A\nB" with
						// nothing after B.
						if (i < objArray.Length - 1)
						{
							buffer.Append("\n");
						}
					}
				}
				return buffer.ToString();
			}
		}
		
		/// <summary>
		/// List element that wraps one TLS alarm under field number 0.
		/// </summary>
		public class SecurityAlarmTLSEntry : DataObject
		{
			public const int ID_SECURITY_TLS_ALARM = 0;
			private const long serialVersionUID = 1L;
			
			/// <summary> @uml.property  name="securityAlarm"</summary>
			public SecurityTLSAlarm securityAlarm;
			
			public SecurityAlarmTLSEntry()
			{
				securityAlarm = null;
			}
			
			public SecurityAlarmTLSEntry(int index) : base(index)
			{
				securityAlarm = null;
			}
			/// <summary>
			/// Mirrors the SRTP entry: field 0 is the only valid number and any other raises a
			/// decoding error.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_SECURITY_TLS_ALARM:  if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, securityAlarm);
							}
							securityAlarm = (SecurityTLSAlarm) decodeEmbeddedObjectField(data, message, securityAlarm, java.lang.Class.FromType(typeof (SecurityTLSAlarm)).getName());
							break;
						
						default: 
							throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
						
					}
				}
				catch (MessageFormatException)
				{
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			public virtual SecurityTLSAlarm getSecurityAlarmTLSEntry()
			{
				return securityAlarm;
			}
			public override string ToString()
			{
				System.String text = new System.Text.StringBuilder().Append("Index: ").Append(getIndex()).ToString();
				if (securityAlarm != null)
				{
					text = new System.Text.StringBuilder().Append(text).Append(", SecurityAlarm: (").Append(securityAlarm.ToString()).Append(")").ToString();
				}
				return text;
			}
		}
		
		/// <summary>
		/// Sorted list of TLS entries, decoded by element index in the same way as the SRTP list.
		/// </summary>
		public class SecurityAlarmTLSList : SortedDataObjectList
		{
			private const long serialVersionUID = - 276816124815611858L;
			/// <summary>
			/// The index selects the element; for ordinary messages the TLS entry type name tells
			/// decodeListField what to create.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					else
					{
						decodeListField(data, message, java.lang.Class.FromType(typeof (SecurityAlarmTLSEntry)).getName(), index.getIntValue());
					}
				}
				catch (MessageFormatException)
				{
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			/// <summary>
			/// The stored value must be a SecurityAlarmTLSEntry, or the cast throws.
			/// </summary>
			public virtual SecurityAlarmTLSEntry getElement(int key)
			{
				return (SecurityAlarmTLSEntry) get(key);
			}
			/// <summary>
			/// Same joining rule as the SRTP list: newlines only between entries and "" when empty.
			/// </summary>
			public override string ToString()
			{
				System.Text.StringBuilder buffer = new System.Text.StringBuilder("");
				if (isEmpty() != true)
				{
					System.Object[] objArray = values().toArray();
					for (int i = 0; i < objArray.Length; i++)
					{
						buffer.Append(((SecurityAlarmTLSEntry) objArray[i]).ToString());
						if (i < objArray.Length - 1)
						{
							buffer.Append("\n");
						}
					}
				}
				return buffer.ToString();
			}
		}
		
		/// <summary>
		/// SRTP alarm built on Alarm; besides the inherited generic info it carries local and peer
		/// address and port, a type, and calling and called strings.
		/// </summary>
		public class SecuritySRTPAlarm : data.objects.Alarm
		{
			/// <summary>
			/// Field numbers 1 to 7 share one switch with Alarm.ID_GENERIC_INFO, so they must stay
			/// distinct from it, because duplicate case labels do not compile.
			/// </summary>
			public const int ID_ALARM_TYPE = 5;
			public const int ID_CALLED = 6;
			public const int ID_CALLING = 7;
			public const int ID_IPADDRESS = 1;
			public const int ID_PEER_PORT = 4;
			public const int ID_PEERIPADDR = 3;
			public const int ID_PORT = 2;
			private const long serialVersionUID = 1L;
			
			public SSIString called, calling;
			
			/// <summary> @uml.property  name="ipaddress"</summary>
			public IPAddress ipaddress;
			
			/// <summary> @uml.property  name="peerIPAddr"</summary>
			public IPAddress peerIPAddr;
			
			public Cardinal OC, peerPort;
			
			/// <summary> @uml.property  name="port"</summary>
			public Cardinal port;
			
			/// <summary> @uml.property  name="type"</summary>
			public SecuritySRTPTypeEnum type;
			
			/// <summary>
			/// Both constructors route through clearAllFields so that a fresh object and a cleared
			/// one start out the same.
			/// </summary>
			public SecuritySRTPAlarm()
			{
				clearAllFields();
			}
			
			public SecuritySRTPAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			
			/// <summary> Sets all fields to their default values.</summary>
			public override void  clearAllFields()
			{
				ipaddress = null;
				port = null;
				peerIPAddr = null;
				peerPort = null;
				calling = null;
				called = null;
			}
			
			/// <summary>
			/// Only generic info is an embedded object with a get-ref branch; the other fields are
			/// plain values decoded and assigned directly. The type is decoded by its enum type
			/// name and then cast.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO:  if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo) decodeEmbeddedObjectField(data, message, genericInfo, java.lang.Class.FromType(typeof (GenericAlarmInfo)).getName());
							break;
						
						case ID_IPADDRESS: 
							ipaddress = decodeIPAddressField(field, data, message);
							break;
						
						case ID_PORT: 
							port = decodeCardinalField(field, data, message);
							break;
						
						case ID_PEERIPADDR: 
							peerIPAddr = decodeIPAddressField(field, data, message);
							break;
						
						case ID_PEER_PORT: 
							peerPort = decodeCardinalField(field, data, message);
							break;
						
						case ID_ALARM_TYPE: 
							// The helper's result must cast to SecuritySRTPTypeEnum, or the cast
							// throws.
							type = (SecuritySRTPTypeEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof (SecuritySRTPTypeEnum)).getName());
							break;
						
						case ID_CALLING: 
							calling = decodeSSIStringField(field, data, message);
							break;
						
						case ID_CALLED: 
							called = decodeSSIStringField(field, data, message);
							break;
						
						default: 
							throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
						
					}
				}
				catch (MessageFormatException)
				{
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			/// <returns> the called.
			/// </returns>
			public virtual SSIString getCalled()
			{
				return called;
			}
			
			/// <returns> the calling.
			/// </returns>
			public virtual SSIString getCalling()
			{
				return calling;
			}
			/// <summary>
			/// Builds ", label value" pieces for ipaddress, peerIPAddr, calling and called in that
			/// order and skips any that are null; ports and type are left out. The result begins
			/// with ", " when anything is present and is "" when nothing is.
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder buf = new System.Text.StringBuilder();
				System.String tmpDes = "";
				if (ipaddress != null)
				{
					tmpDes = new System.Text.StringBuilder().Append(tmpDes).Append(", ").Append(prop.ViewsProp.getString("Alarm.99")).Append(" ").Append(ipaddress.ToString()).ToString();
				}
				if (peerIPAddr != null)
				{
					tmpDes = new System.Text.StringBuilder().Append(tmpDes).Append(", ").Append(prop.ViewsProp.getString("Alarm.100")).Append(" ").Append(peerIPAddr.ToString()).ToString();
				}
				if (calling != null)
				{
					tmpDes = new System.Text.StringBuilder().Append(tmpDes).Append(", ").Append(prop.ViewsProp.getString("InfoActiveCalls.2")).Append(" ").Append(calling.ToString()).ToString();
				}
				if (called != null)
				{
					tmpDes = new System.Text.StringBuilder().Append(tmpDes).Append(", ").Append(prop.ViewsProp.getString("InfoActiveCalls.6")).Append(" ").Append(called.ToString()).ToString();
				}
				buf.Append(tmpDes);
				return buf.ToString();
			}
			public virtual SecuritySRTPTypeEnum getErrorCode()
			{
				return type;
			}
			/// <summary>
			/// Gives the localized text of the type, or "" while the type is null.
			/// </summary>
			public virtual System.String getErrorDes()
			{
				System.Text.StringBuilder buffer = new System.Text.StringBuilder();
				if (type != null)
				{
					buffer.Append(type.toLocalizedString());
				}
				return buffer.ToString();
			}
			
			/// <returns> the ipaddress.
			/// </returns>
			public virtual IPAddress getIPAddress()
			{
				return ipaddress;
			}
			
			/// <returns> the peerIPAddress.
			/// </returns>
			public virtual IPAddress getPeerIPAddress()
			{
				return peerIPAddr;
			}
			
			/// <returns> the peerPort.
			/// </returns>
			public virtual Cardinal getPeerPort()
			{
				return peerPort;
			}
			
			/// <returns> the port.
			/// </returns>
			public virtual Cardinal getPort()
			{
				return port;
			}
			/// <summary>
			/// Adds the same four labelled pieces as getDescriptionText, in the same order, after
			/// the base text.
			/// </summary>
			public override string ToString()
			{
				System.String text = base.ToString();
				if (ipaddress != null)
				{
					text = new System.Text.StringBuilder().Append(text).Append(", ").Append(prop.ViewsProp.getString("Alarm.99")).Append(" ").Append(ipaddress.ToString()).ToString();
				}
				if (peerIPAddr != null)
				{
					text = new System.Text.StringBuilder().Append(text).Append(", ").Append(prop.ViewsProp.getString("Alarm.100")).Append(" ").Append(peerIPAddr.ToString()).ToString();
				}
				if (calling != null)
				{
					text = new System.Text.StringBuilder().Append(text).Append(", ").Append(prop.ViewsProp.getString("InfoActiveCalls.2")).Append(" ").Append(calling.ToString()).ToString();
				}
				if (called != null)
				{
					text = new System.Text.StringBuilder().Append(text).Append(", ").Append(prop.ViewsProp.getString("InfoActiveCalls.6")).Append(" ").Append(called.ToString()).ToString();
				}
				return text;
			}
		}
		
		/// <summary>
		/// TLS alarm built on Alarm: the same address, port and type members as the SRTP alarm but
		/// with no calling or called strings, and field numbers 1 to 5.
		/// </summary>
		public class SecurityTLSAlarm : data.objects.Alarm
		{
			public const int ID_ALARM_TYPE = 5;
			public const int ID_IPADDRESS = 1;
			public const int ID_PEER_PORT = 4;
			public const int ID_PEERIPADDR = 3;
			public const int ID_PORT = 2;
			private const long serialVersionUID = 1L;
			
			/// <summary> @uml.property  name="ipaddress"</summary>
			public IPAddress ipaddress;
			
			/// <summary> @uml.property  name="peerIPAddr"</summary>
			public IPAddress peerIPAddr;
			
			public Cardinal OC, peerPort;
			
			/// <summary> @uml.property  name="port"</summary>
			public Cardinal port;
			
			/// <summary> @uml.property  name="type"</summary>
			public SecurityTLSTypeEnum type;
			
			public SecurityTLSAlarm()
			{
				clearAllFields();
			}
			
			public SecurityTLSAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			
			/// <summary> Sets all fields to their default values.</summary>
			public override void  clearAllFields()
			{
				ipaddress = null;
				port = null;
				peerIPAddr = null;
				peerPort = null;
			}
			
			/// <summary>
			/// Same dispatch as the SRTP alarm without fields 6 and 7, so either of those numbers
			/// raises a decoding error here.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO:  if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo) decodeEmbeddedObjectField(data, message, genericInfo, java.lang.Class.FromType(typeof (GenericAlarmInfo)).getName());
							break;
						
						case ID_IPADDRESS: 
							ipaddress = decodeIPAddressField(field, data, message);
							break;
						
						case ID_PORT: 
							port = decodeCardinalField(field, data, message);
							break;
						
						case ID_PEERIPADDR: 
							peerIPAddr = decodeIPAddressField(field, data, message);
							break;
						
						case ID_PEER_PORT: 
							peerPort = decodeCardinalField(field, data, message);
							break;
						
						case ID_ALARM_TYPE: 
							type = (SecurityTLSTypeEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof (SecurityTLSTypeEnum)).getName());
							break;
						
						default: 
							throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
						
					}
				}
				catch (MessageFormatException)
				{
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			/// <summary>
			/// Only the two addresses contribute, so an alarm carrying only ports and a type gives
			/// "".
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder buf = new System.Text.StringBuilder();
				System.String tmpDes = "";
				if (ipaddress != null)
				{
					tmpDes = new System.Text.StringBuilder().Append(tmpDes).Append(", ").Append(prop.ViewsProp.getString("Alarm.99")).Append(" ").Append(ipaddress.ToString()).ToString();
				}
				if (peerIPAddr != null)
				{
					tmpDes = new System.Text.StringBuilder().Append(tmpDes).Append(", ").Append(prop.ViewsProp.getString("Alarm.100")).Append(" ").Append(peerIPAddr.ToString()).ToString();
				}
				buf.Append(tmpDes);
				return buf.ToString();
			}
			public virtual SecurityTLSTypeEnum getErrorCode()
			{
				return type;
			}
			/// <summary>
			/// Gives the localized type text, or "" while the type is null.
			/// </summary>
			public virtual System.String getErrorDes()
			{
				System.Text.StringBuilder buffer = new System.Text.StringBuilder();
				if (type != null)
				{
					buffer.Append(type.toLocalizedString());
				}
				return buffer.ToString();
			}
			
			/// <returns> the ipaddress.
			/// </returns>
			public virtual IPAddress getIPAddress()
			{
				return ipaddress;
			}
			
			/// <returns> the peerIPAddress.
			/// </returns>
			public virtual IPAddress getPeerIPAddress()
			{
				return peerIPAddr;
			}
			
			/// <returns> the peerPort.
			/// </returns>
			public virtual Cardinal getPeerPort()
			{
				return peerPort;
			}
			
			/// <returns> the port.
			/// </returns>
			public virtual Cardinal getPort()
			{
				return port;
			}
			/// <summary>
			/// Adds the local and peer address pieces after the base text, skipping any that are
			/// null.
			/// </summary>
			public override string ToString()
			{
				System.String text = base.ToString();
				if (ipaddress != null)
				{
					text = new System.Text.StringBuilder().Append(text).Append(", ").Append(prop.ViewsProp.getString("Alarm.99")).Append(" ").Append(ipaddress.ToString()).ToString();
				}
				if (peerIPAddr != null)
				{
					text = new System.Text.StringBuilder().Append(text).Append(", ").Append(prop.ViewsProp.getString("Alarm.100")).Append(" ").Append(peerIPAddr.ToString()).ToString();
				}
				return text;
			}
		}
	}
}
