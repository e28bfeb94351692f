/*
 * Looks up a views resource string by key for the current UI culture.
 */
using System;
namespace prop
{

	public class ViewsProp
	{
		public static String getString(String key)
		{
			return res.views_properties.ResourceManager.GetString(key);
		}
	}

}
