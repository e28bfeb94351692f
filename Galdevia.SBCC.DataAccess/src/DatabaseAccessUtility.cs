/*
 * Turns a DBNull or null database value into a default for the requested target type, so callers
 * get a usable value. Values that are not DBNull or null come back unchanged and are not converted
 * to that type.
 */
using System;

namespace Galdevia.SBCC.DataAccess
{
    public static class DatabaseAccessUtility
    {
        /// <summary>
        /// A null type returns null whatever databaseValue is. For example, (typeof(int),
        /// DBNull.Value) gives a boxed 0, while (typeof(int), "5") gives the string "5" as it was
        /// passed in.
        /// </summary>
        public static object GetValue(Type type, object databaseValue)
        {
            if (type != null)
            {
                if (type.Equals(typeof(System.Boolean)) == true)
                {
                    // Comparing by reference works because DBNull.Value is the single DBNull
                    // instance.
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return false;
                    }
                }
                if (type.Equals(typeof(System.Int16)) == true)
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        // The cast boxes a short. Without it a boxed int would come back, and
                        // unboxing that as a short would throw InvalidCastException.
                        return (Int16)0;
                    }
                }
                if (type.Equals(typeof(System.Int32)) == true)
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return 0;
                    }
                }
                if (type.Equals(typeof(System.Int64)) == true)
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        // The Convert call boxes a long rather than an int.
                        return Convert.ToInt64(0);
                    }
                }
                if (type.Equals(typeof(System.Decimal)) == true)
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return (decimal)0;
                    }
                }
                if (type.Equals(typeof(System.Single)) == true)
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return (float)0;
                    }
                }
                if (type.Equals(typeof(System.Double)) == true)
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return (double)0;
                    }
                }
                if (type.Equals(typeof(System.String)) == true)
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return String.Empty;
                    }
                }
                if (type.Equals(typeof(System.DateTime)) == true)
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return DateTime.MinValue;
                    }
                }

                // Types without a branch, such as Guid, reach this line even for empty input, so
                // DBNull and null come back as they are.
                return databaseValue;
            }
            else
            {
                return null;
            }

        }
    }
}
