using System;

namespace Galdevia.Sbcc.Support
{
    /// <summary>
    /// EnumHelper takes a string version of an known enumeration and returns the enumeration.
    /// </summary>
    public class EnumHelper<T>
    {
        /// <summary>
        /// Converts a string pattern of an enumeration to the enumeration
        /// </summary>
        /// <param name="enumvalue">enumeration string</param>
        /// <returns>enumeration</returns>
        public T StringtoEnum(string enumvalue)
        {
            // Enum.Parse is case-sensitive here and throws on null, an unknown name, or a T that
            // is not an enum.
            return (T)Enum.Parse(typeof(T), enumvalue);
        }
    }
}
