using System;
using System.Collections;
using System.Text;
using Galdevia.Sbcc.EventLogging;
using data.objects;
using data.basictypes;
using data.enums;

namespace data.objects
{
	/// <summary>
	/// <code>ErrorRowsList</code> class models port error table. This class
    /// holds <code>ErrorRow</code> objects.
	/// </summary>
	/// <seealso cref="DataObject">
	/// </seealso>
	/// <seealso cref="ErrorRow">
	/// </seealso>
	/// <seealso cref="SortedDataObjectList">
	/// </seealso>
	public class ErrorRowsList:SortedDataObjectList
	{
		private const long serialVersionUID = -7635527255754108109L;

		/// <summary>The default constructor.
		/// </summary>
		public ErrorRowsList() : base()
		{
		}

		/// <summary>The overloaded constructor method.<br>
		/// Assigns <code>objectList</code> field to the given input value.
		/// </summary>
		/// <param name="map">
		/// </param>
		/// <seealso cref="ErrorRow">
		/// </seealso>
		public ErrorRowsList(java.util.Map map) : base(map)
		{
		}

		/// <summary>The overloaded constructor method.<br>
		/// Assigns <code>objectList</code> field to the given input value.
		/// </summary>
		/// <param name="sMap">
		/// </param>
		/// <seealso cref="ErrorRow">
		/// </seealso>
		public ErrorRowsList(java.util.SortedMap sMap) : base(sMap)
		{
		}

		/// <summary>Method decodes the received data stream - master method which calls
		/// fields decoding methods.
		/// </summary>
		/// <param name="data">data stream container.
		/// </param>
		/// <param name="message">message type
		/// </param>
		/// <param name="index">index key in the port error table
		/// </param>
		/// <returns>the referred object for a get-reference message,
		/// otherwise null
		/// </returns>
		/// <exception cref="comm.SSACommException">
		/// </exception>
		/// <seealso cref="ErrorRow.decodeFields">
		/// </seealso>
		/// <seealso cref="SortedDataObjectList.decodeListField">
		/// </seealso>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
		{
			try
			{
				// A get-reference message returns the referred object straight away and skips list
				// decoding.
				if (message.isGetRefObject())
					return (decodeGetRefObjectMessage(data,index.getIntValue()));
				else
				{
					// The row class is named by its full type name so the base list can create
					// ErrorRow instances for each new index; renaming or moving ErrorRow without
					// updating this text breaks decoding.
					decodeListField(data, message, "data.objects.ErrorRow", index.getIntValue());
				}
			}
			catch (MessageFormatException e)
			{
				TraceLogger.LogException(e);
                // The index is logged with the message so the failing row can be found before the
                // error is raised as an error-table failure.
                TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.ERR_ERROR_TABLE);
			}
			catch (CreateObjectException oe)
			{
				TraceLogger.LogException(oe);
				// A row object that cannot be created is reported as an internal error, not a
				// table format error, since the received data was not at fault.
				throw new comm.SSACommException(comm.SSACommException.ERR_INTERNAL);
			}
			// For every message other than get-reference, rows are updated in place and null is
			// returned.
			return null;
		}

		/// <summary>Sets parameter parent as a reference to the parent object.
		/// Note that this routine has to be overloaded by the class that contains
		/// a list of refered objects.
		/// </summary>
		/// <param name="parent">a reference to enchances agent object
		/// </param>
		/// <seealso cref="DataObject.parent">
		/// </seealso>
		public override void  setParent(DataObjectInterface parent)
		{
			// Only passes the parent on to the base class.
			base.setParent(parent);
		}

		/// <summary>Method produces an error port table <code>String</code> representation.
		/// </summary>
		/// <returns> An error port table as a <code>String</code> representation, one
		/// row per line. It uses the <code>ErrorRow.ToString()</code> method.
        /// </returns>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			if (!isEmpty())
			{
				// Rows are printed in the order the sorted list yields them, one per line with no
				// trailing newline; an empty list gives an empty string.
				System.Object[] objSet = values().toArray();
				for (int i = 0; i < objSet.Length; i++)
				{
					// Every stored value is cast to ErrorRow, so putting any other type into this
					// list makes ToString throw.
					buf.Append(((ErrorRow) objSet[i]).ToString());
					if (i < objSet.Length - 1)
						buf.Append("\n");
				}
			}
			return buf.ToString();
		}
	}
}
