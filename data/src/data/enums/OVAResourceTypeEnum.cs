/*
 * Names the OVA resource types from 0 to 3. SSIEnum maps a held value to one of these names and
 * shows out-of-range values as "Invalid".
 */
using System;
using data.basictypes;
namespace data.enums
{
	
	/// <summary> Abstraction of an OVA_COMPONENT_TYPE as applicable to OVA reservations and upgrades </summary>
	
	public class OVAResourceTypeEnum:SSIEnum
	{
		public OVAResourceTypeEnum():base()
		{
		}
		
		public OVAResourceTypeEnum(Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// Equal to 3, which matches "Memory", the last of the four names.
			return RESOURCE_TYPE_MEMORY;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}

        private const long serialVersionUID = 1L;
		
		/// <summary> Undefined value</summary>
		public const int TYPE_INVALID = 0;
		public const int RESOURCE_TYPE_CPU = 1;
		public const int RESOURCE_TYPE_NIC_HD_IO = 2;
		public const int RESOURCE_TYPE_MEMORY = 3;
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "CPU", "NIC/HD IO", "Memory"};
	}
}
