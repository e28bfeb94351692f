using System;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Windows.Browser;

namespace Galdevia.SBCC.CallMapping.BusinessLogic {
    /// <summary>
    /// This class provides resource localization services to the CCR call mapping system
    /// </summary>
    public static class LocalizationHelper {

        /// <summary>
        /// Resource name for the string resource form of this class
        /// </summary>
        private const string m_globalResourcesClassName = "Galdevia.SBCC.CallMapping.BusinessLogic.Resources.Resources";

        /// <summary>
        /// Response value to use when an undefined resource is requested
        /// </summary>
        private const string m_undefinedResourceValue = "UNDEFINED";

        /// <summary>
        /// Resource manager
        /// </summary>
        private static readonly ResourceManager m_resourceManager;


        /// <summary>
        /// Static initializer
        /// </summary>
        static LocalizationHelper() {

            // Add the global string resources
            m_resourceManager = new ResourceManager(m_globalResourcesClassName, Assembly.GetExecutingAssembly());
            // Resource names are matched without regard to case.
            m_resourceManager.IgnoreCase = true;
        }


        /// <summary>
        /// Culture info to use when looking up resources
        /// </summary>
        public static CultureInfo Culture { get; set; }


        /// <summary>
        /// Function to get a named string resource
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <returns>Localized resource</returns>
        public static string GetStringResource(string resourceName) {
            // A null Culture leaves the choice of culture to the resource manager, which uses the
            // current UI culture.
            return GetStringResource(resourceName, Culture);
        }


        /// <summary>
        /// Function to get a named string resource
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <param name="culture">Culture to use or null for default</param>
        /// <returns>Localized resource</returns>
        public static string GetStringResource(string resourceName, CultureInfo culture) {

            // Get resource with a null check. If string is not found then add an undefined error prefix so it is
            // obvious in the GUI/Log that the string wasn't available
            string resourceString = m_resourceManager.GetString(resourceName, culture);

            // Missing names come back as "UNDEFINED: name" rather than null, so callers always
            // receive text they can display.
            if (resourceString != null) { return resourceString; }

            // The prefix must keep starting with the undefined marker constant, because
            // GetNullStringResource depends on that to detect a missing string.
            return "UNDEFINED: " + resourceName;
        }


        /// <summary>
        /// Get the named undefined able string resource unless it isn't present and then return null
        /// </summary>
        /// <param name="resourceName">Resource name</param>
        /// <returns>Localized resource or null</returns>
        public static string GetNullStringResource(string resourceName) {

            string resourceValue = GetStringResource(resourceName);
            // A real resource whose text starts with "UNDEFINED" is also returned as null. An
            // empty string is returned as null too.
            if (string.IsNullOrEmpty(resourceValue) || resourceValue.StartsWith(m_undefinedResourceValue)) return null;

            return resourceValue;
        }
    }
}
