/*
 * Looks up a data resource string by key, using invariant-culture text.
 */
using System.Globalization;

namespace prop
{
	public class DataProp
	{
		public static string getString(string key)
		{
			return res.data_properties.ResourceManager.GetString(key, CultureInfo.InvariantCulture);
		}
	}

}
