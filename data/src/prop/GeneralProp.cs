/*
 * Looks up a general resource string by key for the current UI culture.
 */
using System;
namespace prop
{

	public class GeneralProp
	{
		public static String getString(String key)
		{
			return res.general_properties.ResourceManager.GetString(key);
		}
	}

}
