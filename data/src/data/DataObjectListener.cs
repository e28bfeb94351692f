using System;

namespace data
{
	/// <summary>
	/// Told of the decoded state of a switch: dataUpdated for each data object a message changed
	/// (through the DataUpdateQueue), advancedUpdate with the field-level changes when
	/// advancedUpdateEnabled, and connection, error and trace texts from the session with a
	/// condition code.
	/// </summary>
	public interface DataObjectListener
	{
		void dataUpdated(DataObjectEvent e);

		/// <summary>True when the listener also wants the updates of objects below those it watches.</summary>
		bool updateChilds();

		bool advancedUpdateEnabled();

		void advancedUpdate(DataObjectUpdates updates, DataObject updated);

		void connectionUpdate(string connectionMessage, int condition);

		void errorUpdate(string ipAddress, string errorMessage, int condition);

		void traceUpdate(string traceMessage, int condition);
	}

	/// <summary>The kind of value a DataObjectUpdate carries.</summary>
	public enum dataObjectContentType
	{
		unknownContent,
		nullContent,
		booleanContent,
		integerContent,
		stringContent,
		enumContent,
		keypadContent,
		guidContent,
		ipAddressContent,
		macAddressContent,
		timeContent,
		switchTimeContent,
		identifierContent
	}

	/// <summary>Why a DataObjectUpdate was made.</summary>
	public enum dataObjectContentReason
	{
		unkwown,
		changed,
		deleted
	}
}
