/*
 * Names the codes 0 to 7 of a monitored system resource and gives SSIEnum their display names and
 * the highest code.
 */
using data.basictypes;

namespace data.enums
{
	/// <summary>The system resources a resource alarm reports on.</summary>
	public class SystemResourceEnum : SSIEnum
	{
		public const int TYPE_INVALID = 0;
		public const int ID_NODE_CPU_UTILIZATION = 1;
		public const int ID_SIGMA_CPU_UTILIZATION = 2;
		public const int ID_LINUX_SWAP_MEMORY = 3;
		public const int ID_VXWORKS_FREE_MEMORY = 4;
		public const int ID_VXWORKS_LARGEST_MEMORY = 5;
		public const int ID_FREE_SPACE_ON_DISC = 6;
		public const int ID_SOCKET_BUFFERS = 7;

		/// <summary>
		/// The names line up with the codes by index, from 0 "Invalid" to 7 "Socket buffers"; a new
		/// resource needs a constant, a name at its index and, if it is the highest, a new
		/// getLastValue.
		/// </summary>
		private static readonly string[] stringRepresentation = { "Invalid", "Node CPU utilization", "Sigma CPU utilization",
			"Linux swap memory", "VxWorks free memory", "VxWorks largest memory block", "Free space on disc", "Socket buffers" };

		public SystemResourceEnum()
		{
		}

		public SystemResourceEnum(Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return ID_SOCKET_BUFFERS;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
