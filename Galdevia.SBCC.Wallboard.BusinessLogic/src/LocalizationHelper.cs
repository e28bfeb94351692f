/*
 * Looks up localized strings in this assembly's embedded Resources table by case-insensitive name,
 * using the culture held in Culture. It also reports whether that culture is one of several that
 * need smaller text.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class LocalizationHelper
    {
        public static CultureInfo Culture { get; set; }


        /// <summary>
        /// Requires Culture to be set. It matches the lowercased culture name exactly, so a neutral
        /// culture such as "de" returns false.
        /// </summary>
        public static bool IsSmallTextNeeded
        {
            get
            {
                string cultureName = Culture.Name.ToLower();


                if (cultureName.Equals("de-de") || cultureName.Equals("es-es") || cultureName.Equals("fr-fr")
                  || cultureName.Equals("it-it") || cultureName.Equals("nl-nl") || cultureName.Equals("pt-br")
                  || cultureName.Equals("ru-ru"))
                {
                    return true;
                }

                return false;
            }
        }


        private const string m_globalResourcesClassName = "Galdevia.SBCC.Wallboard.BusinessLogic.Resources.Resources";


        private const string m_undefinedResourceValue = "UNDEFINED";


        private static readonly ResourceManager m_resourceManager;


        /// <summary>
        /// When Culture is null, ResourceManager falls back to the current UI culture.
        /// </summary>
        public static string GetStringResource(string resourceName)
        {
            return GetStringResource(resourceName, Culture);
        }

        
        public static string GetStringResource(string resourceName, CultureInfo culture)
        {
            string value = m_resourceManager.GetString(resourceName, culture);

            if (value != null)
            {
                return value;
            }
            else
            {
                // A missing resource yields a visible placeholder, such as "UNDEFINED: Title",
                // instead of null.
                return m_undefinedResourceValue + ": " + resourceName;
            }
        }

        
        /// <summary>
        /// Turns empty values and the placeholder back into null. A real value that itself starts
        /// with UNDEFINED is also treated as missing.
        /// </summary>
        public static string GetNullStringResource(string resourceName)
        {
            string value = GetStringResource(resourceName);

            if (string.IsNullOrEmpty(value) || value.StartsWith(m_undefinedResourceValue))
            {
                return null;
            }
            else
            {
                return value;
            }
        }
        
        

        static LocalizationHelper()
        {
            // Created once per application domain from this assembly. IgnoreCase lets resource
            // names match regardless of casing.
            m_resourceManager = new ResourceManager(m_globalResourcesClassName, Assembly.GetExecutingAssembly());
            m_resourceManager.IgnoreCase = true;
        }
    }
}
