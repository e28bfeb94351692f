/*
 * Formats float and double values with one .NET custom format string, taken once from the
 * NumericFormat app setting or defaulting to 0.0. The caller's culture decides the decimal
 * separator.
 */
using System.Configuration;
using System.Globalization;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public static class NumericFormatter
    {
        private const string NUMERIC_FORMAT_DEFAULT = "0.0"; 
        private static readonly string m_numericFormat;

        /// <summary>
        /// Runs once before first use, so later changes to the setting take effect only after a
        /// restart. An empty setting is kept and acts like the general format.
        /// </summary>
        static NumericFormatter()
        {
            // read format from configuration, use default if not set
            m_numericFormat = NUMERIC_FORMAT_DEFAULT;
            if (ConfigurationManager.AppSettings["NumericFormat"] != null)
            {
                m_numericFormat = ConfigurationManager.AppSettings["NumericFormat"];
            }
        }

        public static string Format(float numeric, CultureInfo culture)
        {
            // E.g. 2.46 with 0.0 gives 2.5 under en-US and 2,5 under de-DE.
            return numeric.ToString(m_numericFormat, culture);
        }

        public static string Format(double numeric, CultureInfo culture)
        {
            return numeric.ToString(m_numericFormat, culture);
        }
    }
}
