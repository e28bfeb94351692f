using System;
using System.Text;
using java.lang;
using data.basictypes;
using data.enums;

namespace data.objects
{

	/// <summary>
	/// Composite class containing information about a call's routing history:
	/// targetting, shortcodes, etc.
	/// 
	/// </summary> 
	/// <seealso cref= data.enums.SSIMessagesEnum </seealso>
	/// <seealso cref= comm.MessageReceiver </seealso>
	/// <seealso cref= comm.DataObject </seealso>
	public class CallRoutingInfo : DataObject
	{
		/// <summary>
		/// Kept for Java-style serialization compatibility. Changing it makes earlier serialized
		/// instances unreadable.
		/// </summary>
		private const long serialVersionUID = 1L;

		/// <summary>
		/// Each ID is the field number used in the switch message format, and decodeFields switches
		/// on it. The values must match what the switch sends, so never renumber or reuse one.
		/// </summary>
		public const int ID_FIRST_ICRGUID = 0;
		public const int ID_FIRST_USER_TARGET = 1;
		public const int ID_FIRST_GROUP_TARGET = 2;
		public const int ID_FIRST_AA_TARGET = 3;
		public const int ID_FIRST_SHORTCODE_SOURCE = 4;
		public const int ID_FIRST_SHORTCODE_MATCHED = 5;
		public const int ID_FIRST_SHORTCODE_FEATURE = 6;
		public const int ID_FIRST_SHORTCODE_OGG = 7;
		public const int ID_LAST_USER_TARGET = 8;
		public const int ID_LAST_GROUP_TARGET = 9;
		public const int ID_LAST_AA_TARGET = 10;
		public const int ID_LAST_SHORTCODE_SOURCE = 11;
		public const int ID_LAST_SHORTCODE_MATCHED = 12;
		public const int ID_LAST_SHORTCODE_FEATURE = 13;
		public const int ID_LAST_SHORTCODE_OGG = 14;
		public const int ID_TARGETTING_COUNT = 15;
		public const int ID_TRANSFER_COUNT = 16;
		public const int ID_R_END_REDIRECTING_USER = 17;
		public const int ID_R_END_ROUTED_TO_TWIN = 18;
		public const int ID_R_END_SCN_ROUTED = 19;
		public const int ID_LAST_VM_MARKER_TOPIC = 20;
		public const int ID_LAST_VM_MARKER_SUBJECT = 21;
		public const int ID_LAST_VM_MARKER_ANNOT = 22;
		public const int ID_COMPLETED_AT_VOICE_MAIL = 23;
		/// <summary>
		/// Both this ID and ID_LAST_ACCOUNT_CODE_STR write lastAccountCode, so whichever arrives
		/// later wins.
		/// </summary>
		public const int ID_LAST_ACCOUNT_CODE = 24;
		public const int ID_LAST_ACCOUNT_CODE_STR = 25;
		public const int ID_SOURCE_GROUP_TARGET = 26;
		public const int ID_NO_ANSWER_COUNT = 27;
		public const int ID_OVERFLOW_COUNT = 28;
        
		/// <summary> Overflow count </summary>
		public Cardinal overflowCount = null;

		/// <summary> First ICR match GUID </summary>
        public GUID firstICRGUID = null;
        
		/// <summary> First user target </summary>
		public SSIString firstUserTarget = null;

		/// <summary> First group target </summary>
		public SSIString firstGroupTarget = null;

		/// <summary> First AA target </summary>
		public SSIString firstAATarget = null;

		/// <summary> First shortcode source </summary>
		public ShortCodeSourceEnum firstShortcodeSource = null;
        
		/// <summary> First shortcode matched </summary>
		public SSIString firstShortcodeMatched = null;

		/// <summary> First shortcode feature </summary>
		public FeatureIdEnum firstShortcodeFeature = null;
        
		/// <summary> First shortcode OGG </summary>
		public Cardinal firstShortcodeOGG = null;

		/// <summary> Last user target </summary>
		public SSIString lastUserTarget = null;

		/// <summary> Last group target </summary>
		public SSIString lastGroupTarget = null;

		/// <summary> Last AA target </summary>
		public SSIString lastAATarget = null;

		/// <summary> Last shortcode source </summary>
		public ShortCodeSourceEnum lastShortcodeSource = null;
        
		/// <summary> Last shortcode matched </summary>
		public SSIString lastShortcodeMatched = null;

		/// <summary> Last shortcode feature </summary>
		public FeatureIdEnum lastShortcodeFeature = null;
        
		/// <summary> Last shortcode OGG </summary>
		public Cardinal lastShortcodeOGG = null;

		/// <summary> Targetting count </summary>
		public Cardinal targettingCount = null;

		/// <summary> Transfer count </summary>
		public Cardinal transferCount = null;

		/// <summary> Last redirecter </summary>
		public SSIString rEndRedirectingUser = null;
        
		/// <summary> Last routed to twin </summary>
		public bool rEndRoutedToTwin = false;

		/// <summary> Last SCN </summary>
		public bool rEndSCNRouted = false;

		/// <summary> Last VM marker topic</summary>
		public SSIString lastVMMarkerTopic = null;
        
		/// <summary> Last VM marker subject </summary>
		public SSIString lastVMMarkerSubject = null;
        
		/// <summary> Last VM marker annot </summary>
		public SSIString lastVMMarkerAnnot = null;
        
		/// <summary> Completed at voice mail </summary>
		public bool completedAtVoiceMail = false;

		/// <summary> Last account code </summary>
		public SSIString lastAccountCode = null;

		/// <summary>Source group target</summary>
		public SSIString sourceGroupTarget = null;

		/// <summary> No answer count </summary>
		public Cardinal noAnswerCount = null;

		/// <summary>
		/// Every reference field starts null and every flag starts false. Null means "not
		/// received", and ToString and the Text getters depend on that.
		/// </summary>
		public CallRoutingInfo()
		{
			/// <summary> First ICR match GUID </summary>
			firstICRGUID = null;
        
			/// <summary> First user target </summary>
			firstUserTarget = null;

			/// <summary> First group target </summary>
			firstGroupTarget = null;

			/// <summary> First AA target </summary>
			firstAATarget = null;

			/// <summary> First shortcode source </summary>
			firstShortcodeSource = null;
        
			/// <summary> First shortcode matched </summary>
			firstShortcodeMatched = null;

			/// <summary> First shortcode feature </summary>
			firstShortcodeFeature = null;
        
			/// <summary> First shortcode OGG </summary>
			firstShortcodeOGG = null;

			/// <summary> Last user target </summary>
			lastUserTarget = null;

			/// <summary> Last group target </summary>
			lastGroupTarget = null;

			/// <summary> Last AA target </summary>
			lastAATarget = null;

			/// <summary> Last shortcode source </summary>
			lastShortcodeSource = null;
        
			/// <summary> Last shortcode matched </summary>
			lastShortcodeMatched = null;

			/// <summary> Last shortcode feature </summary>
			lastShortcodeFeature = null;
        
			/// <summary> Last shortcode OGG </summary>
			lastShortcodeOGG = null;

			/// <summary> Targetting count </summary>
			targettingCount = null;

			/// <summary> Transfer count </summary>
			transferCount = null;

			/// <summary> Last redirecter </summary>
			rEndRedirectingUser = null;
        
			/// <summary> Last routed to twin </summary>
			rEndRoutedToTwin = false;

			/// <summary> Last SCN </summary>
			rEndSCNRouted = false;

			/// <summary> Last VM marker topic</summary>
			lastVMMarkerTopic = null;
        
			/// <summary> Last VM marker subject </summary>
			lastVMMarkerSubject = null;
        
			/// <summary> Last VM marker annot </summary>
			lastVMMarkerAnnot = null;
        
			/// <summary> Completed at voice mail </summary>
			completedAtVoiceMail = false;

			/// <summary> Last account code </summary>
			lastAccountCode = null;

			/// <summary>Source group target</summary>
			sourceGroupTarget = null;

			/// <summary> No answer count </summary>
			noAnswerCount = null;

		}

		/// <summary> Checks whether the associated call is completed at voice mail.</summary>
		/// <returns> The current value of field completedAtVoiceMail
		/// </returns>
		public virtual bool isCompletedAtVoiceMail()
		{
			return completedAtVoiceMail;
		}

		/// <summary> Gets the parameter associated with field <code>firstAATarget</code>.</summary>
		/// <returns> The current value of field firstAATarget
		/// </returns>
		public virtual SSIString getFirstAATarget()
		{
			return firstAATarget;
		}

		/// <summary>
		/// Printable version of the first AA target
		/// </summary>
		public virtual string getFirstAATargetText()
		{
			// If firstAATarget is null, StringBuilder.Append(object) adds nothing. The result is
			// then the label plus a trailing space.
			StringBuilder buffer = new StringBuilder();
			buffer.Append(prop.DataProp.getString("CallRoutingInfo.0"));
			buffer.Append(' ');
			buffer.Append(firstAATarget);
			return buffer.ToString();
		}

		/// <summary> Gets the parameter associated with field <code>firstGroupTarget</code>.</summary>
		/// <returns> The current value of field firstGroupTarget
		/// </returns>
		public virtual SSIString getFirstGroupTarget()
		{
			return firstGroupTarget;
		}

		/// <summary>
		/// Printable version of the first group target
		/// </summary>
		public virtual string getFirstGroupTargetText()
		{
			// If the target is null, the result is the label followed by a single space.
			StringBuilder buffer = new StringBuilder();
			buffer.Append(prop.DataProp.getString("CallRoutingInfo.1"));
			buffer.Append(' ');
			buffer.Append(firstGroupTarget);
			return buffer.ToString();
		}
		
		/// <summary> Gets the parameter associated with field <code>firstICRGUID</code>.</summary>
		/// <returns> The current value of field firstICRGUID
		/// </returns>
		public virtual GUID getFirstICRGUID()
		{
			return firstICRGUID;
		}

		/// <summary> Gets the parameter associated with field <code>firstShortcodeFeature</code>.</summary>
		/// <returns> The current value of field firstShortcodeFeature
		/// </returns>
		public virtual FeatureIdEnum getFirstShortcodeFeature()
		{
			return firstShortcodeFeature;
		}

		/// <summary> Gets the parameter associated with field <code>firstShortcodeMatched</code>.</summary>
		/// <returns> The current value of field firstShortcodeMatched
		/// </returns>
		public virtual SSIString getFirstShortcodeMatched()
		{
			return firstShortcodeMatched;
		}

		/// <summary> Gets the parameter associated with field <code>firstShortcodeOGG</code>.</summary>
		/// <returns> The current value of field firstShortcodeOGG
		/// </returns>
		public virtual Cardinal getFirstShortcodeOGG()
		{
			return firstShortcodeOGG;
		}

		/// <summary> Gets the parameter associated with field <code>firstShortcodeSource</code>.</summary>
		/// <returns> The current value of field firstShortcodeSource
		/// </returns>
		public virtual ShortCodeSourceEnum getFirstShortcodeSource()
		{
			return firstShortcodeSource;
		}

		/// <summary> Gets the parameter associated with field <code>firstUserTarget</code>.</summary>
		/// <returns> The current value of field firstUserTarget
		/// </returns>
		public virtual SSIString getFirstUserTarget()
		{
			return firstUserTarget;
		}

		/// <summary>
		/// Printable version of the first user target
		/// </summary>
		public virtual string getFirstUserTargetText()
		{
			// If the target is null, the result is the label followed by a single space.
			StringBuilder buffer = new StringBuilder();
			buffer.Append(prop.DataProp.getString("CallRoutingInfo.2"));
			buffer.Append(' ');
			buffer.Append(firstUserTarget);
			return buffer.ToString();
		}

		/// <summary> Gets the parameter associated with field <code>lastAATarget</code>.</summary>
		/// <returns> The current value of field lastAATarget
		/// </returns>
		public virtual SSIString getLastAATarget()
		{
			return lastAATarget;
		}

		/// <summary> Gets the parameter associated with field <code>lastAccountCode</code>.</summary>
		/// <returns> The current value of field lastAccountCode
		/// </returns>
		public virtual SSIString getLastAccountCode()
		{
			return lastAccountCode;
		}

		/// <summary> Gets the parameter associated with field <code>lastGroupTarget</code>.</summary>
		/// <returns> The current value of field lastGroupTarget
		/// </returns>
		public virtual SSIString getLastGroupTarget()
		{
			return lastGroupTarget;
		}

		/// <summary> Gets the parameter associated with field <code>lastShortcodeFeature</code>.</summary>
		/// <returns> The current value of field lastShortcodeFeature
		/// </returns>
		public virtual FeatureIdEnum getLastShortcodeFeature()
		{
			return lastShortcodeFeature;
		}

		/// <summary> Gets the parameter associated with field <code>lastShortcodeMatched</code>.</summary>
		/// <returns> The current value of field lastShortcodeMatched
		/// </returns>
		public virtual SSIString getLastShortcodeMatched()
		{
			return lastShortcodeMatched;
		}

		/// <summary> Gets the parameter associated with field <code>lastShortcodeOGG</code>.</summary>
		/// <returns> The current value of field lastShortcodeOGG
		/// </returns>
		public virtual Cardinal getLastShortcodeOGG()
		{
			return lastShortcodeOGG;
		}

		/// <summary> Gets the parameter associated with field <code>lastShortcodeSource</code>.</summary>
		/// <returns> The current value of field lastShortcodeSource
		/// </returns>
		public virtual ShortCodeSourceEnum getLastShortcodeSource()
		{
			return lastShortcodeSource;
		}

		/// <summary> Gets the parameter associated with field <code>lastUserTarget</code>.</summary>
		/// <returns> The current value of field lastUserTarget
		/// </returns>
		public virtual SSIString getLastUserTarget()
		{
			return lastUserTarget;
		}

		/// <summary> Gets the parameter associated with field <code>lastVMMarkerAnnot</code>.</summary>
		/// <returns> The current value of field lastVMMarkerAnnot
		/// </returns>
		public virtual SSIString getLastVMMarkerAnnot()
		{
			return lastVMMarkerAnnot;
		}

		/// <summary> Gets the parameter associated with field <code>lastVMMarkerSubject</code>.</summary>
		/// <returns> The current value of field lastVMMarkerSubject
		/// </returns>
		public virtual SSIString getLastVMMarkerSubject()
		{
			return lastVMMarkerSubject;
		}

		/// <summary> Gets the parameter associated with field <code>lastVMMarkerTopic</code>.</summary>
		/// <returns> The current value of field lastVMMarkerTopic
		/// </returns>
		public virtual SSIString getLastVMMarkerTopic()
		{
			return lastVMMarkerTopic;
		}

		/// <summary> Gets the parameter associated with field <code>rEndRedirectingUser</code>.</summary>
		/// <returns> The current value of field rEndRedirectingUser
		/// </returns>
		public virtual SSIString getREndRedirectingUser()
		{
			return rEndRedirectingUser;
		}

		/// <summary> Checks whether the associated call was routed to a twin.</summary>
		/// <returns> The value of the field rEndRoutedToTwin
		/// </returns>
		public virtual bool isREndRoutedToTwin()
		{
			return rEndRoutedToTwin;
		}

		/// <summary> Checks whether the associated call was SCN routed.</summary>
		/// <returns> The value of the field rEndSCNRouted
		/// </returns>
		public virtual bool isREndSCNRouted()
		{
			return rEndSCNRouted;
		}

		/// <summary> Gets the parameter associated with field <code>targettingCount</code>.</summary>
		/// <returns> The current value of field targettingCount
		/// </returns>
		public virtual Cardinal getTargettingCount()
		{
			return targettingCount;
		}

		/// <summary> Gets the parameter associated with field <code>transferCount</code>.</summary>
		/// <returns> The current value of field transferCount
		/// </returns>
		public virtual Cardinal getTransferCount()
		{
			return transferCount;
		}

		/// <summary>
		/// Get the value of field SourceGroupTarget
		/// 
		/// @return The current value of SourceGroupTarget
		/// </summary>
		public virtual SSIString getSourceGroupTarget()
		{
			return sourceGroupTarget;
		}

		/// <summary>
		/// Get the value of field noAnswerCount
		/// 
		/// @return The current value of noAnswerCount
		/// </summary>
		public virtual Cardinal getNoAnswerCount()
		{
			return noAnswerCount;
		}
        
		/// <summary>
		/// Get the value of field overflowCount
		/// 
		/// @return The current value of overflowCount
		/// </summary>
		public Cardinal getOverflowCount()
		{
			return (this.overflowCount);
		}

		/// <summary>
		/// CallRoutingInfo to string
		/// </summary>
		public override string ToString() 
		{
			// Only fields that have been received are listed. Nulls and false flags are left out,
			// so the output shows what the switch actually reported.
			StringBuilder outString = new StringBuilder();
			// An index of -1 means no record index, so the "Index" entry is omitted.
			if (!(getIndex() == -1)) 
			{
				outString.Append("Index: ");
				outString.Append(getIndex());
			}
			if (firstICRGUID != null) 
			{
				outString.Append(", FirstICRGUID: ");
				outString.Append(firstICRGUID.ToString());
			}
			if (firstUserTarget != null) 
			{
				outString.Append(", FirstUserTarget: ");
				outString.Append(firstUserTarget.ToString());
			}
			if (firstGroupTarget != null) 
			{
				outString.Append(", FirstGroupTarget: ");
				outString.Append(firstGroupTarget.ToString());
			}
			if (firstAATarget != null) 
			{
				outString.Append(", FirstAATarget: ");
				outString.Append(firstAATarget.ToString());
			}
			if (firstShortcodeSource != null) 
			{
				outString.Append(", FirstShortcodeSource: ");
				outString.Append(firstShortcodeSource.ToString());
			}
			if (firstShortcodeMatched != null) 
			{
				outString.Append(", FirstShortcodeMatched: ");
				outString.Append(firstShortcodeMatched.ToString());
			}
			if (firstShortcodeFeature != null) 
			{
				outString.Append(", FirstShortcodeFeature: ");
				outString.Append(firstShortcodeFeature.ToString());
			}
			if (firstShortcodeOGG != null) 
			{
				outString.Append(", FirstShortcodeOGG: ");
				outString.Append(firstShortcodeOGG.ToString());
			}
			if (lastUserTarget != null) 
			{
				outString.Append(", LastUserTarget: ");
				outString.Append(lastUserTarget.ToString());
			}
			if (lastGroupTarget != null) 
			{
				outString.Append(", LastGroupTarget: ");
				outString.Append(lastGroupTarget.ToString());
			}
			if (lastAATarget != null) 
			{
				outString.Append(", LastAATarget: ");
				outString.Append(lastAATarget.ToString());
			}
			if (lastShortcodeSource != null) 
			{
				outString.Append(", LastShortcodeSource: ");
				outString.Append(lastShortcodeSource.ToString());
			}
			if (lastShortcodeMatched != null) 
			{
				outString.Append(", LastShortcodeMatched: ");
				outString.Append(lastShortcodeMatched.ToString());
			}
			if (lastShortcodeFeature != null) 
			{
				outString.Append(", LastShortcodeFeature: ");
				outString.Append(lastShortcodeFeature.ToString());
			}
			if (lastShortcodeOGG != null) 
			{
				outString.Append(", LastShortcodeOGG: ");
				outString.Append(lastShortcodeOGG.ToString());
			}
			if (targettingCount != null) 
			{
				// A targetting count of zero is treated as "nothing to report" and is not printed,
				// unlike the other counts, which print whenever they are present.
				if (targettingCount.getIntValue() > 0) 
				{
					outString.Append(", TargettingCount: ");
					outString.Append(targettingCount.ToString());
				}
			}
			if (transferCount != null) 
			{
				outString.Append(", TransferCount: ");
				outString.Append(transferCount.ToString());
			}
			if (rEndRedirectingUser != null) 
			{
				outString.Append(", REndRedirectingUser: ");
				outString.Append(rEndRedirectingUser.ToString());
			}
			// Boolean flags print only when true, because false is indistinguishable from "not
			// received".
			if (rEndRoutedToTwin) 
			{
				outString.Append(", REndRoutedToTwin: ");
				outString.Append(rEndRoutedToTwin);
			}
			if (rEndSCNRouted) 
			{
				outString.Append(", REndSCNRouted: ");
				outString.Append(rEndSCNRouted);
			}
			if (lastVMMarkerTopic != null) 
			{
				outString.Append(", LastVMMarkerTopic: ");
				outString.Append(lastVMMarkerTopic.ToString());
			}
			if (lastVMMarkerSubject != null) 
			{
				outString.Append(", LastVMMarkerSubject: ");
				outString.Append(lastVMMarkerSubject.ToString());
			}
			if (lastVMMarkerAnnot != null) 
			{
				outString.Append(", LastVMMarkerAnnot: ");
				outString.Append(lastVMMarkerAnnot.ToString());
			}
			if (completedAtVoiceMail) 
			{
				outString.Append(", CompletedAtVoiceMail: ");
				outString.Append(completedAtVoiceMail);
			}
			if (lastAccountCode != null) 
			{
				outString.Append(", LastAccountCode: ");
				outString.Append(lastAccountCode.ToString());
			}
			if (sourceGroupTarget != null) 
			{
				outString.Append(", SourceGroupTarget: ");
				outString.Append(sourceGroupTarget.ToString());
			}
			if (noAnswerCount != null) 
			{
				outString.Append(", NoAnswerCount: ");
				outString.Append(noAnswerCount.ToString());
			}
			if (overflowCount != null) 
			{
				outString.Append(", OverflowCount: ");
				outString.Append(overflowCount.ToString());
			}
			return outString.ToString();
		}

		/// <summary> Allows {@link  DataObject#addData(Cardinal,BitArray)} to create the correct classes
		/// and fields when new data is added.
		/// Simplifies the data adding code by allowing this class to refer to its fields
		/// directly.
		/// 
		/// </summary>
		/// <param name="data">who wants to be added to the system/library data.
		/// </param>
		/// <param name="message">the message that triggered this field to be 
		/// added.  This allows us to print a warning if the field data
		/// was not included but should have been.
		/// </param>
		/// <param name="field">which field number according to the message format description
		/// the field is.
		/// </param>
		/// <seealso cref= DataObject#addData(Cardinal,BitArray)
		/// </seealso>
		/// <seealso cref= DataObject#removeData(Cardinal,BitArray) </seealso>
		public override DataObjectInterface decodeFields(BitArray data, 
			SSIMessagesEnum message, 
			Cardinal field) 
		{
			// Holds the owning Call for the cases that raise call events. It is null when this
			// object has no parent.
			Call call = null;
			try 
			{
				// This method sets one field per call, picked by the field number. Any number
				// without a case is a format error.
				switch (field.getIntValue()) 
				{
					case ID_FIRST_ICRGUID:
						firstICRGUID = decodeGUIDField(field, data, message);
						break;

					case ID_FIRST_USER_TARGET:
						firstUserTarget = decodeSSIStringField(field, data, message);
						break;

					case ID_FIRST_GROUP_TARGET:
						// The old value defaults to an empty string, so the first assignment is
						// reported as a change from "".
						string oldValue = "";
						if (firstGroupTarget != null) 
						{
							oldValue = firstGroupTarget.ToString();
						}
						// The change is recorded only when decoding yields a value. A null result
						// silently clears the field without a change record.
						firstGroupTarget = decodeSSIStringField(field, data, message);
						if (firstGroupTarget != null) 
						{
							setChangeValue(field.getIntValue(), oldValue, firstGroupTarget.ToString());
						}
						break;

					case ID_FIRST_AA_TARGET:
						firstAATarget = decodeSSIStringField(field, data, message);
						break;

					case ID_FIRST_SHORTCODE_SOURCE:
						firstShortcodeSource = (ShortCodeSourceEnum)
							decodeEnumField(field, data, message, "data.enums.ShortCodeSourceEnum");
						break;

					// The field is assigned before the event fires, so listeners that read
					// firstShortcodeMatched see the new value.
					case ID_FIRST_SHORTCODE_MATCHED:
						firstShortcodeMatched = decodeSSIStringField(field, data, message);
						// The parent is expected to be a Call. The event is skipped for an
						// orphaned object.
						call = (Call)getParent();
						if (call != null) 
						{
							call.triggerCallFirstShortCodeMatchedEvent();
						}
						break;

					case ID_FIRST_SHORTCODE_FEATURE:
						firstShortcodeFeature = (FeatureIdEnum)
							decodeEnumField(field, data, message, "data.enums.FeatureIdEnum");
						break;

					case ID_FIRST_SHORTCODE_OGG:
						firstShortcodeOGG = decodeCardinalField(field, data, message);
						break;

					case ID_LAST_USER_TARGET:
                        lastUserTarget = decodeSSIStringField(field, data, message);
						break;

					case ID_LAST_GROUP_TARGET:
						// Same change-tracking rule as the first group target: "" when unset, and
						// recorded only for a non-null decoded value.
						string newOldValue = "";
						if (lastGroupTarget != null) 
						{
							newOldValue = lastGroupTarget.ToString();
						}
						lastGroupTarget = decodeSSIStringField(field, data, message);
						if (lastGroupTarget != null) 
						{
							setChangeValue(field.getIntValue(), newOldValue, lastGroupTarget.ToString());
						}
						break;

					case ID_LAST_AA_TARGET:
						lastAATarget = decodeSSIStringField(field, data, message);
						break;

					case ID_LAST_SHORTCODE_SOURCE:
						lastShortcodeSource = (ShortCodeSourceEnum)
							decodeEnumField(field, data, message, "data.enums.ShortCodeSourceEnum");
						break;

					case ID_LAST_SHORTCODE_MATCHED:
						// The field is assigned before the event fires, so handlers see the
						// updated lastShortcodeMatched.
						lastShortcodeMatched = decodeSSIStringField(field, data, message);
						call = (Call)getParent();
						if (call != null) 
						{
							call.triggerCallLastShortCodeMatchedEvent();
						}
						break;

					case ID_LAST_SHORTCODE_FEATURE:
						lastShortcodeFeature = (FeatureIdEnum)
							decodeEnumField(field, data, message, "data.enums.FeatureIdEnum");
						break;

					case ID_LAST_SHORTCODE_OGG:
						lastShortcodeOGG = decodeCardinalField(field, data, message);
						break;

					case ID_TARGETTING_COUNT:
						targettingCount = decodeCardinalField(field, data, message);
						call = (Call)getParent();
						// Retargeting is signalled only for a positive count. A zero or missing
						// count decodes silently.
						if (call != null && (targettingCount != null && targettingCount.getValue() > 0)) 
						{
							call.triggerCallRetargetingEvent();
						}
						break;

					case ID_TRANSFER_COUNT:
						transferCount = decodeCardinalField(field, data, message);
						break;

					case ID_R_END_REDIRECTING_USER:
						rEndRedirectingUser = decodeSSIStringField(field, data, message);
						break;

					case ID_R_END_ROUTED_TO_TWIN:
						rEndRoutedToTwin = decodeBooleanField(field, data, message);
						break;

					case ID_R_END_SCN_ROUTED:
						rEndSCNRouted = decodeBooleanField(field, data, message);
						break;

					case ID_LAST_VM_MARKER_TOPIC:
						lastVMMarkerTopic = decodeSSIStringField(field, data, message);
						break;

					case ID_LAST_VM_MARKER_SUBJECT:
						lastVMMarkerSubject = decodeSSIStringField(field, data, message);
						break;

					case ID_LAST_VM_MARKER_ANNOT:
						lastVMMarkerAnnot = decodeSSIStringField(field, data, message);
						break;

					case ID_COMPLETED_AT_VOICE_MAIL:
						completedAtVoiceMail = decodeBooleanField(field, data, message);
						break;

					case ID_LAST_ACCOUNT_CODE:
						// This is kind of a hack, but data objects assume GUIDs and SSIStrings
						// and we wan't some old KeypadSequence fields to end up as SSIStrings
						KeypadSequence oldLastAccountCode = decodeKeypadSequenceField(field, data, message);
						// The keypad-sequence form is stored as its string text, so callers of
						// getLastAccountCode see one type whichever field ID arrived.
						lastAccountCode = new SSIString(oldLastAccountCode.ToString());
						break;
                        
					case ID_LAST_ACCOUNT_CODE_STR:
						// This newer string form overwrites any value set by ID_LAST_ACCOUNT_CODE.
						lastAccountCode = decodeSSIStringField(field, data, message);
						break;
                        
					case ID_SOURCE_GROUP_TARGET:
						sourceGroupTarget = decodeSSIStringField(field, data, message);
						break;

					case ID_NO_ANSWER_COUNT:
						noAnswerCount = decodeCardinalField(field, data, message);
						break;
                    
					case ID_OVERFLOW_COUNT:
						overflowCount = decodeCardinalField(field, data, message);
						break;

					default:
						// An unknown field number is reported with the same code (13) as a
						// malformed message.
						throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
			}
			catch (data.basictypes.MessageFormatException) 
			{
				// Format errors map to communication error 13. Object-creation failures map to 2.
				// Callers only ever see SSACommException.
				throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException) 
			{
				throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
			}
			// This method always returns null. Decoding only updates fields in place.
			return (null);			
		}
	}
}
