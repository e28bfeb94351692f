/*
 * Labels tunnel kinds as codes 0 to 2: 0 is "Invalid", 1 is "IPSec" for IP_SEC, and 2 is "L2TP".
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class TunnelTypeEnum:SSIEnum
	{
		public TunnelTypeEnum()
		{
		}

		public TunnelTypeEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// Each index is the code, so L2TP (2), the top code getLastValue returns, reads the last
		/// entry.
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "IPSec", "L2TP"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int IP_SEC = 1;
		public const int L2TP = 2;
		
		public override int getLastValue()
		{
			return L2TP;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
