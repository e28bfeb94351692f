/*
 * Labels a storage fill level as codes 0 to 3, each constant equal to its label's position, with 0
 * for "Invalid" and 3 as the highest.
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class StorageStatusEnum:SSIEnum
	{
		public StorageStatusEnum()
		{
		}
		
		public StorageStatusEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// The order runs from okay (1) to nearly full (2) to full (3).
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "StorageOkay", "StorageNearlyFull", "StorageFull"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int STORAGE_OKAY = 1;
		public const int STORAGE_NEARLY_FULL = 2;
		public const int STORAGE_FULL = 3;
		
		public override int getLastValue()
		{
			return STORAGE_FULL;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
