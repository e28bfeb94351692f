/*
 * Turns a sequence of objects into CSV text, one line per item, with one column for each public
 * property of the static type T, found by reflection. AsCSV reads every property of each item and
 * passes the value through ToCSVValue. ToCSVValue quotes text, dates and other values, and leaves
 * numeric-looking values unquoted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public static class CSVExtensions
    {
        public static string AsCSV<T>(this IEnumerable<T> items, bool includeHeaders) where T : class
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The header and every row use this same array, so columns line up in the order
            // GetProperties returns them.
            var properties = typeof(T).GetProperties();
            if (includeHeaders)
                stringBuilder.AppendLine(string.Join(",", properties.Select(a => a.Name).ToArray()));
            foreach (T item in items)
            {
                // A null property value becomes an empty field between commas.
                string[] values = properties.Select(p => p.GetValue(item, null).ToCSVValue()).ToArray();
                string line = string.Join(",", values);
                stringBuilder.AppendLine(line);
            }
            return stringBuilder.ToString();
        }

        private static string ToCSVValue<T>(this T item)
        {
            if (item == null)
            {
                return string.Empty;
            }

            // Strings are tested before the numeric check, so text such as "42" stays quoted.
            if (item is string)
            {
                // Quotes inside the text are doubled, so a"b becomes "a""b".
                return string.Format("\"{0}\"", item.ToString().Replace("\"", "\"\""));
            }

            if (item is DateTime) 
            {
                // The "u" format writes the date in universal sortable form, wrapped in quotes.
                return string.Format("\"{0:u}\"", item);
            }

            double val;
            // A value whose text parses as a double, such as the int 42, is written unquoted in
            // invariant culture; anything else, such as a bool, falls through to a quoted
            // ToString.
            if (double.TryParse(item.ToString(), out val))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}", item);
            }
            return string.Format("\"{0}\"", item);
        }
    }
}
