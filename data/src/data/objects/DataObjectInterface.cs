using System;

namespace data.objects
{
	/// <summary>An element of the switch's object tree, reached from the Switch through its fields.</summary>
	public interface DataObjectInterface
	{
		DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field);

		DataObjectInterface getParent();

		void setParent(DataObjectInterface parent);

		int getIndex();

		void setIndex(int index);

		Switch getSw();

		void clearAllFields();

		string getFieldIDName(int field);
	}
}
