/*
 * Looks up a util resource string by key for the current UI culture.
 */
using System;
namespace prop
{

	public class UtilProp
	{
		public static String getString(String key)
		{
			return res.util_properties.ResourceManager.GetString(key);
		}
	}

}
