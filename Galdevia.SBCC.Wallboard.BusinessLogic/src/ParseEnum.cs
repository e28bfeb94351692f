/*
 * Converts between enumeration types and their member names or values, using Enum.Parse and
 * reflection over the type's public static fields, which are the enum's members.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// Parser of string values to enumeration.
    /// </summary>
    public static class ParseEnum
    {
        /// <summary>
        /// Null or empty names throw ArgumentNullException. An unknown name, or a T that is not an
        /// enum, fails inside Enum.Parse with ArgumentException. Enum.Parse also accepts numeric
        /// strings, so "2" yields value 2 even if no member has that value.
        /// </summary>
        public static T Parse<T>(string name, bool ignoreCase)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name", "Enumerated value name must be non-null and non-empty");
            }

            return (T)Enum.Parse(typeof(T), name, ignoreCase);
        }


        /// <summary>
        /// Case-insensitive by default.
        /// </summary>
        public static T Parse<T>(string name)
        {
            return Parse<T>(name, true);
        }


        /// <summary>
        /// Throws InvalidOperationException for a non-enum type. An enum with no members gives an
        /// empty list.
        /// </summary>
        public static List<string> GetNameList(Type enumType)
        {
            if (!enumType.IsEnum)
            {
                throw new InvalidOperationException("Specified generic parameter must be an enumeration.");
            }

            List<string> names = new List<string>();

            FieldInfo[] fieldInfos = enumType.GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (FieldInfo fi in fieldInfos)
            {
                names.Add(fi.Name);
            }

            return names;
        }


        public static List<string> GetNameList<T>()
            where T : struct
        {
            return GetNameList(typeof(T));
        }


        /// <summary>
        /// Returns list of enum values in declaration order.
        /// </summary>
        public static List<T> GetValueList<T>()
        where T : struct
        {
            Type type = typeof(T);

            if (!type.IsEnum)
            {
                throw new InvalidOperationException("Specified generic parameter must be an enumeration.");
            }

            List<T> list = new List<T>();

            FieldInfo[] fieldInfos = type.GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (FieldInfo fi in fieldInfos)
            {
                // Each name is parsed back to its value, so members that share a value appear once
                // per name.
                list.Add((T)Enum.Parse(type, fi.Name, false));
            }

            return list;
        }
    } 
}
