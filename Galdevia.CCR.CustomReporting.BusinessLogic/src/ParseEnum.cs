using System;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Helper method to parse text value into enumerated type
    /// </summary>
    public static class ParseEnum
    {
        /// <summary>
        /// Parse a string (name) to an enumerated type of known context.
        /// </summary>
        public static T Parse<T>(string name)
        {
            // An empty name is rejected here with ArgumentNullException rather than being passed
            // on to Enum.Parse.
            if (string.IsNullOrEmpty(name))
            {
                throw new System.ArgumentNullException("name", "Enumerated value name must be non-null and non-empty");
            }
            // The match is case-sensitive, and an unknown name throws ArgumentException.
            return (T)Enum.Parse(typeof(T), name);
        }
    }
}
