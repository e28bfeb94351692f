using System;
using System.Text;
namespace data
{
	
	/// <summary> Description of an update to a data item.
	/// </summary>
	
	public class DataObjectUpdates
	{
		public DataObjectUpdates()
		{
			// default variable values
			sentUpdate = false;
			hasData = false;
			isDelete = false;
			updateCount = 0;
		}
		
		/// <summary> Attempt to add the given DataObjectUpdate.
		/// </summary>
		/// <param name="anUpdate">DataObjectUpdate
		/// </param>
		public virtual void  addUpdate(DataObjectUpdate anUpdate)
		{
			// Membership uses Equals, so the same update object is never added twice.
			if (!updates.Contains(anUpdate))
			{
				updates.Add(anUpdate);
			}
		}
		
		/// <summary> Attempt to add the given UpdateItem.
		/// 
		/// </summary>
		/// <param name="anUpdate">UpdateItem
		/// </param>
		public virtual void  addUpdate(UpdateItem anUpdate)
		{
			if (!updates.Contains(anUpdate))
			{
				updates.Add(anUpdate);
			}
		}
		
		/// <summary> Attempt to add the given item to the update list
		/// 
		/// </summary>
		/// <param name="field">String
		/// </param>
		/// <param name="data">boolean
		/// </param>
		public virtual void  addUpdate(System.String field, bool data)
		{
			// These overloads skip the duplicate check and always append a new item.
			UpdateItem tempUpdate = new UpdateItem();
			tempUpdate.field = field;
			tempUpdate.boolValue = data;
			updates.Add(tempUpdate);
			hasData = true;
		}
		
		/// <summary> Attempt to add the given item to the update list
		/// 
		/// </summary>
		/// <param name="field">String
		/// </param>
		/// <param name="data">int
		/// </param>
		public virtual void  addUpdate(System.String field, int data)
		{
			UpdateItem tempUpdate = new UpdateItem();
			tempUpdate.field = field;
			tempUpdate.intValue = data;
			updates.Add(tempUpdate);
			hasData = true;
		}
		
		/// <summary> Attempt to add the given item to the update list
		/// 
		/// </summary>
		/// <param name="field">String
		/// </param>
		/// <param name="data">String
		/// </param>
		public virtual void  addUpdate(System.String field, System.String data)
		{
			UpdateItem tempUpdate = new UpdateItem();
			tempUpdate.field = field;
			tempUpdate.value = data;
			updates.Add(tempUpdate);
			hasData = true;
		}
		
		/// <summary> Attempt to add the given item to the update list
		/// 
		/// </summary>
		/// <param name="field">String
		/// </param>
		/// <param name="oldData">String
		/// </param>
		/// <param name="newData">String
		/// </param>
		public virtual void  addUpdate(System.String field, System.String oldData, System.String newData)
		{
			UpdateItem tempUpdate = new UpdateItem();
			tempUpdate.field = field;
			tempUpdate.oldValue = oldData;
			tempUpdate.value = newData;
			updates.Add(tempUpdate);
			hasData = true;
		}
		
		/// <summary> Gets the number of items in the update list
		/// 
		/// </summary>
		/// <returns> int
		/// </returns>
		public virtual int Count()
		{
			return updates.Count;
		}
		
		/// <summary> Returns true if this update has one or more updates.
		/// 
		/// </summary>
		/// <returns>Returns the hasData.
		/// </returns>
		public virtual bool getHasData()
		{
			return hasData;
		}
		
		/// <returns> Returns the isDelete.
		/// </returns>
		public virtual bool getIsDelete()
		{
			return isDelete;
		}
		
		/// <summary> Indicates whether or not this has been sent as a DataObjectUpdates</summary>
		/// <returns> sentUpdate
		/// </returns>
		public virtual bool getSentUpdate()
		{
			return sentUpdate;
		}
		
		/// <summary> Gets the value of the index element from the update list
		/// 
		/// </summary>
		/// <param name="index">int
		/// </param>
		/// <returns> UpdateItem
		/// </returns>
		public virtual UpdateItem getUpdate(int index)
		{
			// The cast fails if the entry at index is a DataObjectUpdate rather than an
			// UpdateItem.
			return (UpdateItem) updates[index];
		}
		
		/// <returns>Returns the updateCount.
		/// </returns>
		public virtual int getUpdateCount()
		{
			return updateCount;
		}
		public virtual void  SendUpdates(DataObject value)
		{
			DataObjectListener defaultListener = null;
			// The listener is looked up only when something is still unsent: the first send, or
			// items added since the last send.
			if (!getSentUpdate() || Count() > getUpdateCount())
			{
				// A Switch is its own lookup key; any other object is looked up by its switch.
				if (value.GetType().Equals(typeSystem))
					defaultListener = DataObject.GetDefaultListener((objects.Switch) value);
				else
					defaultListener = DataObject.GetDefaultListener(value.getSw());
			}
			
			if (defaultListener != null)
			{
				if (!getSentUpdate())
				{
					// The first delivery sends the whole list and records the count, for example 3
					// items sent gives updateCount 3.
					defaultListener.advancedUpdate(this, value);
					setSentUpdate();
					setUpdateCount(Count());
				}
				else if (Count() > getUpdateCount())
				{
					defaultListener.advancedUpdate(this, value);
					setUpdateCount(Count());
				}
			}
		}
		
		/// <summary> Indicates that this has some data.
		/// 
		/// </summary>
		public virtual void  setHasData()
		{
			hasData = true;
		}
		
		public virtual void  setHasData(bool value)
		{
			hasData = value;
		}
		
		/// <summary> Sets isDelete to true
		/// </summary>
		public virtual void  setIsDelete()
		{
			isDelete = true;
		}
		
		/// <param name="value">The isDelete to set.
		/// </param>
		public virtual void  setIsDelete(bool value)
		{
			isDelete = value;
		}
		
		/// <summary> Set the isSentUpdate flag to true</summary>
		public virtual void  setSentUpdate()
		{
			sentUpdate = true;
		}
		
		/// <summary> Set the isSEntUpdate flag to the given value</summary>
		public virtual void  setSentUpdate(bool value)
		{
			sentUpdate = value;
		}
		
		/// <param name="value">The updateCount to set.
		/// </param>
		public virtual void  setUpdateCount(int value)
		{
			updateCount = value;
		}
		
		/// <summary> convert the contents of this to string
		/// 
		/// </summary>
		/// <returns> String                                                                        
		/// </returns>
		public override System.String ToString()
		{
			StringBuilder resultBuffer = new StringBuilder();
			int loopCount = 0;
			while (loopCount < updates.Count)
			{
				resultBuffer.Append(updates[loopCount]);
				resultBuffer.Append(" ");
				++loopCount;
			}
			return resultBuffer.ToString();
		}
		
		static DataObjectUpdates()
		{
			try
			{
				// Resolved by name at type load; if lookup fails typeSystem is null and no object
				// will match it in SendUpdates.
				typeSystem = System.Type.GetType("data.objects.Switch");
			}
			catch(Exception e)
			{
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
			}
		}
		/// <summary> True if container has some data.</summary>
		private bool hasData = false;
		
		/// <summary> Indicates whether this is also a delete event</summary>
		private bool isDelete = false;
		
		/// <summary> Indicates whether or not the update has been sent</summary>
		private bool sentUpdate = false;
		
		/// <summary> Keeps track of the total updates sent to the parent DataObject</summary>
		private int updateCount = 0;
		
		/// <summary> Container for holding all of the updated information.</summary>
		private System.Collections.ArrayList updates = new System.Collections.ArrayList();
		
		private static System.Type typeSystem;
	}
}
