using System;
using System.Text;

using java.lang;
using java.util;

using Galdevia.Sbcc.EventLogging;

using data.basictypes;
using data.enums;          

namespace data.objects
{
	/// <summary>
	/// Class containing the counts of various category calls.
	/// 
	/// </summary> 
	/// <seealso cref= data.enums.SSIMessagesEnum </seealso>
	/// <seealso cref= comm.MessageReceiver </seealso>
	/// <seealso cref= comm.DataObject </seealso>
	public class CallsByCategory : DataObject
	{
		/// <summary>
		/// These are field numbers from the switch message format that decodeFields switches on.
		/// They must match the switch.
		/// </summary>
		public const int ID_CALL_COUNT_IN_CATEGORIES = 0;
		public const int ID_COUNT_START_TIME = 1;
		public const int ID_RESET_COUNTS = 2;
		public const int ID_UPDATE_INTERVAL = 3;
		/// <summary>
		/// Kept for Java-style serialization compatibility.
		/// </summary>
		private const long serialVersionUID = 1L;
		public CallCountsInCategories callCountsInCategories;
		public SwitchTime countStartTime;
		public Command resetCounts;
		public UpdateIntervalCommand updateInterval;

		/// <summary>
		/// All fields start null, which means "not received". ToString and isSetUpdateInterval rely
		/// on this.
		/// </summary>
		public CallsByCategory()
		{
			
			callCountsInCategories = null;
			countStartTime = null;
			resetCounts = null;
			updateInterval = null;
		}
		public CallsByCategory(int index) : base(index)
		{
			callCountsInCategories = null;
			countStartTime = null;
			resetCounts = null;
			updateInterval = null;
		}
		/// <summary> Preferred constructor.  Fills fields in the class with the correct values.
		/// 
		/// </summary>
		/// <param name="index">to be used in accessing the correct record.
		/// </param>
		/// <param name="callCountsInCategories">call counts in categories as keyed by a
		/// call director number
		/// 
		/// </param>
		public CallsByCategory(int index, 
			CallCountsInCategories callCountsInCategories, 
			SwitchTime countStartTime, 
			Command resetCounts,
			UpdateIntervalCommand updateInterval) : base(index)
		{ 
			this.callCountsInCategories = callCountsInCategories;
			this.countStartTime = countStartTime;
			this.resetCounts = resetCounts;
			this.updateInterval = updateInterval;
		}
		
		/// <summary>
		/// This method decodes one field of a message into this object. It returns non-null only
		/// when answering a get-reference request.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, 
			SSIMessagesEnum message, 
			Cardinal field) 
		{
			try 
			{
				switch (field.getIntValue()) 
				{
					case ID_CALL_COUNT_IN_CATEGORIES:
						// A get-reference request returns the existing list object and leaves this
						// field untouched.
						if (message.isGetRefObject()) 
						{
							return (decodeGetRefObjectMessage(data, callCountsInCategories));
						}
						// The current list is passed in, so decoding can build on the existing
						// collection. The class name tells the decoder what to create when the
						// list is null.
						callCountsInCategories = (CallCountsInCategories)decodeListField(field, data, message, callCountsInCategories, java.lang.Class.FromType(typeof(CallsByCategory.CallCountsInCategories)).getName());
						break;

					case ID_COUNT_START_TIME:
						countStartTime = decodeSwitchTimeField(field, data, message);
						break;

					case ID_RESET_COUNTS:
						// A get-reference request returns the existing command rather than
						// decoding a new one.
						if (message.isGetRefObject()) 
						{
							return (decodeGetRefObjectMessage(data, resetCounts));
						}
						resetCounts = decodeCommandField(data, message, 
							resetCounts, typeof(Command).FullName, false, false);

						break;

					case ID_UPDATE_INTERVAL:
						if (message.isGetRefObject()) 
						{
							return (decodeGetRefObjectMessage(data, updateInterval));
						}
						// The cast holds because the decoder is given UpdateIntervalCommand's type
						// name to instantiate.
						updateInterval = (UpdateIntervalCommand)decodeCommandField(data, message, 
							updateInterval, typeof(UpdateIntervalCommand).FullName, false, false);
						break;

					default:

						// The unknown field is logged before the exception is thrown, because the
						// exception code alone does not say which field it was.
						TraceLogger.LogWarning((new StringBuffer()).append("Unknwon field: ").append(field).ToString());
						throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
			}
			catch (data.basictypes.MessageFormatException mfe) 
			{
				TraceLogger.LogException(mfe);	
				// The field's name is logged alongside the parser message to help locate the bad
				// field.
				TraceLogger.LogWarning((new StringBuffer()).append("Field: ").append(getFieldIDName(field.getIntValue())).append(" ").append(mfe.Message).ToString());
				// All format errors surface as SSACommException 13, and creation failures as 2.
				throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException coe) 
			{
				TraceLogger.LogException(coe);
				throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
			}
			// Returns null after a normal field decode. Only get-reference requests return an
			// object.
			return (null);
		}
		
		/// <summary>  Gets the parameter associated with field <code>callCountsInCategories</code>. </summary>
		/// <returns>The current value of field callCountsInCategories
		/// </returns>
		public virtual CallCountsInCategories getCallCountsInCategories() 
		{
			return callCountsInCategories;
		}
		
		/// <summary>  Gets the parameter associated with field <code>countStartTime</code>. </summary>
		/// <returns>The current value of field countStartTime
		/// </returns>
		public virtual SwitchTime getCountStartTime() 
		{
			return countStartTime;
		}
		
		/// <summary>  Gets the parameter associated with field <code>resetCounts</code>. </summary>
		/// <returns>The current value of field resetCounts
		/// </returns>
		public virtual Command getResetCounts() 
		{
			return resetCounts;
		}
		
		/// <summary>  Gets the parameter associated with field <code>updateInterval</code>. </summary>
		/// <returns>The current value of field updateInterval
		/// </returns>
		public virtual UpdateIntervalCommand getUpdateInterval() 
		{
			return updateInterval;
		}
		
		/// <summary>  Determines if the field updateInterval has been set or not. </summary>
		/// <returns>Returns true if the field updateInterval has been set, returns false otherwise
		/// </returns>
		public virtual bool isSetUpdateInterval() 
		{
			return (!(updateInterval == null));
		}
		/// <summary>
		/// Converts all values within CallsByCategory class to a string
		/// </summary>
		public override string ToString() 
		{
			// The index is always printed. Other fields appear only when they have been received.
			StringBuilder str = new StringBuilder();
			str.Append("Index: ");
			str.Append(getIndex());
			
			if ((callCountsInCategories != null)) 
			{
				str.Append(", Call counts in categories: (");
				str.Append(callCountsInCategories.ToString());
				str.Append(")");
			}
			if ((countStartTime != null)) 
			{
				str.Append(", Count start time: ");
				str.Append(countStartTime.ToString());
			}
			if ((resetCounts != null)) 
			{
				str.Append(", Reset counts: (");
				str.Append(resetCounts.ToString());
				str.Append(")");
			}
			if (isSetUpdateInterval()) 
			{
				str.Append(", Update interval: (");
				str.Append(updateInterval.ToString());
				str.Append(")");
			}

			return str.ToString();
		}
		
		/// <summary>
		/// This list holds one CallCountsInCategory per index. Its entries reach the owning
		/// CallsByCategory through two getParent steps.
		/// </summary>
		public class CallCountsInCategories : SortedDataObjectList
		{
			/// <summary>
			/// Kept for Java-style serialization compatibility.
			/// </summary>
			private const long serialVersionUID = 6421680802572099078L;
			
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index) 
			{
				try 
				{
					// A get-reference request looks up the entry at this index instead of decoding
					// one.
					if (message.isGetRefObject()) 
					{
						return (decodeGetRefObjectMessage(data, index.getIntValue()));
					}
					
					// The index selects which entry to create or update. The class name tells the
					// list what type to instantiate.
					decodeListField(data, message, java.lang.Class.FromType(typeof(CallsByCategory.CallCountsInCategory)).getName(), index.getIntValue());
				}
				catch (data.basictypes.MessageFormatException mfe) 
				{
					TraceLogger.LogException(mfe);
					TraceLogger.LogWarning((new StringBuffer()).append("Index: ").append(index.getIntValue()).append(" ").append(mfe.Message).ToString());
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException coe) 
				{
					TraceLogger.LogException(coe);
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return (null);
			}

			/// <summary>
			/// Printable version of the objects parametes
			/// </summary>
			public override string ToString() 
			{
				StringBuilder str = new StringBuilder();
				
				// An empty list gives an empty string.
				if (!isEmpty()) 
				{
					object[] objects = values().toArray();
					
					for (int i = 0; i < objects.Length; i++) 
					{
						str.Append(((CallCountsInCategory)objects[i]).ToString());
						// A newline goes between entries, with none after the last one.
						if ((i < objects.Length - 1)) 
						{
							str.Append("\n");
						}
					}
				}
				return str.ToString();
			}
		}
		/// <summary>
		/// Per-category totals. The pie methods express these totals as a share of elapsed time
		/// across all channels.
		/// </summary>
		public class CallCountsInCategory : DataObject
		{
			/// <summary>
			/// These are field numbers from the switch message format. They must match what the
			/// switch sends.
			/// </summary>
			public const int ID_CATEGORY = 0;
			public const int ID_TOTAL_CALLS = 1;
			public const int ID_TOTAL_CALL_TIME = 2;
			public const int ID_TOTAL_RING_TIME = 3;
			/// <summary>
			/// Kept for Java-style serialization compatibility.
			/// </summary>
			private const long serialVersionUID = 1L;
			public data.enums.CallCategoryEnum category;
			public data.basictypes.Cardinal totalCalls;
			public data.basictypes.Cardinal totalCallTime;
			public data.basictypes.Cardinal totalRingTime;
			public CallCountsInCategory()
			{
				category = null;
				totalCalls = null;
				totalCallTime = null;
				totalRingTime = null;
			}
			public CallCountsInCategory(int index) : base(index)
			{
				category = null;
				totalCalls = null;
				totalCallTime = null;
				totalRingTime = null;
			}
			/// <summary> Preferred constructor.  Fills fields in the class with the correct values.
			/// 
			/// </summary>
			/// <param name="index">to be used in accessing the correct record.
			/// </param>
			/// <param name="category">the call's routing category.
			/// </param>
			/// <param name="totalCalls">total number of call's of type "category"
			/// </param>
			/// <param name="totalCallTime">total time in connected state of type "category"
			/// </param>
			/// <param name="totalRingTime">total ring time of type "category"
			/// </param>
			public CallCountsInCategory(int index, 
				data.enums.CallCategoryEnum category, 
				data.basictypes.Cardinal totalCalls, 
				data.basictypes.Cardinal totalCallTime, 
				data.basictypes.Cardinal totalRingTime) : base(index)
			{
				this.category = category;
				this.totalCalls = totalCalls;
				this.totalCallTime = totalCallTime;
				this.totalRingTime = totalRingTime;
			}

			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) 
			{
				try 
				{
					// Each call decodes one field, picked by the field number. Unknown numbers are
					// logged and rejected with code 13.
					switch (field.getIntValue()) 
					{
						case ID_CATEGORY:
							category = (CallCategoryEnum)decodeEnumField(field, data, message, "data.enums.CallCategoryEnum");
							break;
						
						case ID_TOTAL_CALLS:
							totalCalls = decodeCardinalField(field, data, message);
							break;
						
						case ID_TOTAL_CALL_TIME:
							totalCallTime = decodeCardinalField(field, data, message);
							break;
						
						case ID_TOTAL_RING_TIME:
							totalRingTime = decodeCardinalField(field, data, message);
							break;
						
						default:
							
							TraceLogger.LogWarning((new StringBuffer()).append("Unknwon field: ").append(field).ToString());
							throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
					}
				}
				catch (data.basictypes.MessageFormatException mfe) 
				{
					TraceLogger.LogException(mfe);
					TraceLogger.LogWarning((new StringBuffer()).append("Field: ").append(getFieldIDName(field.getIntValue())).append(" ").append(mfe.Message).ToString());
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException coe) 
				{
					TraceLogger.LogException(coe);
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return (null);
			}

			/// <summary> Gets the parameter associated with field <code>category</code>.</summary>
			/// <returns> The current value of field category
			/// </returns>
			public virtual CallCategoryEnum getCategory() 
			{
				return category;
			}

			/// <summary>
			/// Returns the value to be used by a pie chart.
			/// 
			/// Assuming that the CallsByCategory count starttime is valid, that there is a 
			/// total ring time, a total call time and a channel count = to some non-zero
			/// value, this method returns:
			/// 
			/// ((totalRingTime + totalCallTime) * 1000 / (time since count started) / channelCount) * 100%
			/// 
			/// In all other scenarios, 0 is returned.
			/// </summary>
			public virtual double getIncomingCallTimePieValue(int channelCount) 
			{
				// The method returns 0 unless the parent, the start time, both totals, a positive
				// elapsed time and a positive channel count are all present.
				double returnValue = 0;
				CallsByCategory parent = null;
				
				if (getParent() != null) 
				{
					// The chain is entry, then the CallCountsInCategories list, then the owning
					// CallsByCategory. The cast fails if the object is attached anywhere else.
					parent = (CallsByCategory)getParent().getParent(); // up 2 add this obj --> hashmap --> obj
				}
				if ((parent != null) && (parent.getCountStartTime() != null) && (totalRingTime != null) && (totalCallTime != null)) 
				{
					// Elapsed time is the switch up time minus the count start time. A start time
					// that is not earlier gives 0 or less, and the result is then 0.
					double timeSinceCountStart = getSw().getSwitchUpTime().getTime() - parent.getCountStartTime().getTime();
					if ((timeSinceCountStart > 0) && (channelCount > 0)) 
					{
						// Example: call time 20 plus ring time 10, over 60000 elapsed units on 2
						// channels, gives 30*1000*100/60000/2 = 25. Dividing by the double elapsed
						// value keeps the fraction.
						returnValue = ((totalCallTime.getValue() + totalRingTime.getValue()) * 1000) * 100 / timeSinceCountStart / channelCount;
					}
				}
				return (returnValue);
			}

			/// <summary>
			/// Returns the value to be used by a pie chart.
			/// 
			/// Assuming that the CallsByCategory count starttime is valid, that there is a 
			/// total call time and a channel count = to some non-zero
			/// value, this method returns:
			/// 
			/// (totalCallTime * 1000 / (time since count started) / channelCount) * 100%
			/// 
			/// In all other scenarios, 0 is returned.
			/// </summary>
			public virtual double getOutgoingCallTimePieValue(int channelCount) 
			{
				// The guards match the incoming version, but only totalCallTime is required.
				double returnValue = 0;
				CallsByCategory parent = null;
				
				if (getParent() != null) 
				{
					// This is the same two-level parent walk as the incoming version, and it
					// expects the same containment.
					parent = (CallsByCategory)getParent().getParent(); // up 2 add this obj --> hashmap --> obj
				}
				if ((parent != null) && (parent.getCountStartTime() != null) && (totalCallTime != null)) 
				{
					double timeSinceCountStart = getSw().getSwitchUpTime().getTime() - parent.getCountStartTime().getTime();
					if ((timeSinceCountStart > 0) && (channelCount > 0)) 
					{
						// Example: call time 12, over 60000 elapsed units on 1 channel, gives
						// 12*1000*100/60000 = 20.
						returnValue = totalCallTime.getValue() * 1000 * 100 / timeSinceCountStart / channelCount;
					}
				}
				return (returnValue);
			}

			/// <summary>
			/// Returns the value to be used by a pie chart.
			/// 
			/// Assuming that the CallsByCategory count starttime is valid, that there is a 
			/// total ring time and a channel count = to some non-zero
			/// value, this method returns:
			/// 
			/// (totalRingTime * 1000 / (time since count started) / channelCount) * 100%
			/// 
			/// In all other scenarios, 0 is returned.
			/// </summary>
			public virtual double getRingingCallTimePieValue(int channelCount) 
			{
				// The guards match the incoming version, but only totalRingTime is required.
				double returnValue = 0;
				CallsByCategory parent = null;
				
				if (getParent() != null) 
				{
					// This is the same two-level parent walk, and the cast expects a
					// CallsByCategory two levels up.
					parent = (CallsByCategory)getParent().getParent(); // up 2 add this obj --> hashmap --> obj
				}
				if ((parent != null) && (parent.getCountStartTime() != null) && (totalRingTime != null)) 
				{
					double timeSinceCountStart = getSw().getSwitchUpTime().getTime() - parent.getCountStartTime().getTime();
					if ((timeSinceCountStart > 0) && (channelCount > 0)) 
					{
						// Example: ring time 9, over 30000 elapsed units on 3 channels, gives
						// 9*1000*100/30000/3 = 10.
						returnValue = totalRingTime.getValue() * 1000 * 100 / 
							timeSinceCountStart / channelCount;
					}
				}
				return (returnValue);
			}

			/// <summary> Gets the parameter associated with field <code>totalCalls</code>. </summary>
			/// <returns>The current value of field totalCalls
			/// </returns>
			public virtual data.basictypes.Cardinal getTotalCalls() 
			{
				return totalCalls;
			}
			
			/// <summary>  Gets the parameter associated with field <code>totalCallTime</code>. </summary>
			/// <returns>The current value of field totalCallTime
			/// </returns>
			public virtual data.basictypes.Cardinal getTotalCallTime() 
			{
				return totalCallTime;
			}
			
			/// <summary>  Gets the parameter associated with field <code>totalRingTime</code>. </summary>
			/// <returns>The current value of field totalRingTime
			/// </returns>
			public virtual data.basictypes.Cardinal getTotalRingTime() 
			{
				return totalRingTime;
			}
			/// <summary>
			/// Convert class instance to a string
			/// </summary>
			public override string ToString() 
			{
				// The index is always printed. The category and totals appear only when they have
				// been received.
				StringBuilder str = new StringBuilder();
				str.Append("Index: ");
				str.Append(getIndex());
			
				if ((category != null)) 
				{
					str.Append(", Category: ");
					str.Append(category.ToString());
				}
				if ((totalCalls != null)) 
				{
					str.Append(", Total calls: ");
					str.Append(totalCalls.ToString());
				}
				if ((totalCallTime != null)) 
				{
					str.Append(", Total call time: ");
					str.Append(totalCallTime.ToString());
				}
				if ((totalRingTime != null)) 
				{
					str.Append(", Total ring time: ");
					str.Append(totalRingTime.ToString());
				}
				return str.ToString();
			}
		}
	}
}
