/*
 * Lists the R2 signalling locales as constants from OTHER (1) to KOREA (6). Display names sit in a
 * static table indexed by value.
 */
using data.basictypes;

namespace data.enums
{
	public class R2LocaleEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		/// <summary>
		/// Values start at 1; no constant names 0, but table position 0 still reads Invalid, so
		/// MEXICO (2) reads Mexico.
		/// </summary>
		public const int  
			OTHER		= 1, 
			MEXICO		= 2, 
			BRAZIL		= 3, 
			ARGENTINA	= 4, 
			CHINA		= 5, 
			KOREA		= 6;

		private static readonly string[] stringRepresentation={	"Invalid",
																"Other",
																"Mexico",
																"Brazil",
																"Argentina",
																"China",
																"Korea"};
		public R2LocaleEnum():base()
		{

		}

		public R2LocaleEnum(Cardinal value):base(value)
		{

		}

		public override int getLastValue()
		{
			return KOREA;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}


	}
}
