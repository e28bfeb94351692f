/*
 * Looks up a main resource string, returning the key itself if the lookup throws.
 */
using System;
namespace prop
{

	public class MainProp
	{
		public static String getString(String key)
		{
			try
			{
				return res.main_properties.ResourceManager.GetString(key);
			}
			catch
			{
				return key;
			}
		}
	}

}
