using Galdevia.SBCC.Diagnostics;
using System;
using System.Diagnostics;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Use the general purpose Parse method to convert a string to an enum type
    /// </summary>
    public static class ParseEnum
    {
        /// <summary>
        /// Parses the specified enumerated value name.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public static T Parse<T>(string name)
        {
            try
            {
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Enumerated value name must be non-null and non-empty");
                }
                // Parsing is case-sensitive, and a numeric string such as "7" parses even when no
                // member has that value.
                return (T) Enum.Parse(typeof (T), name);
            }
            catch (Exception exc)
            {
                // add the detail to the log file
                LoggingManager.Instance.AddEntry
    (TraceEventType.Error, exc.ToString());
                throw;
            }
        }
    }
}
