/*
 * Declares a class whose only state is one static counter.
 */
using Galdevia.Sbcc.Configuration;

namespace Galdevia.Sbcc.Devices
{
	public class BaseHandler 
	{
     /// <summary>
     /// Static and public, so any code can change this one shared value.
     /// </summary>
     public static int nodatapumpiterator = 1; 
		public BaseHandler()
		{
		}
	}

}
