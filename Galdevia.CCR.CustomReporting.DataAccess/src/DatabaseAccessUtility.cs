/*
 * Maps a raw value read from a database column to a non-null default for a fixed set of value
 * types and strings, so callers can unbox or cast the result without first checking for DBNull.
 * Readers such as the saved-parameter loader call GetValue once per column and cast the result
 * straight to the expected type.
 */
using System;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
    /// <summary>
    /// Contains utility methods for dealing with the database.
    /// </summary>
    public static class DatabaseAccessUtility
    {
        /// <summary>
        /// Takes a database value and the expected type and returns the typed
        /// database value.
        /// </summary>
        /// <param name="type">The type we expect the typed value to be, i.e., typeof(int).</param>
        /// <param name="databaseValue">The object value retrieved from the database.</param>
        /// <returns>An object containing the typed value.</returns>
        public static object GetValue(Type type, object databaseValue)
        {
            // A null type yields null whatever the value is, and casting that null to a value type
            // would throw.
            if (null != type)
            {
                // Each check below only replaces DBNull or null. A non-null value skips every
                // branch and is returned as the same object, with no conversion to the requested
                // type.
                if (type.Equals(typeof(bool)))
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return false;
                    }
                }

                if (type.Equals(typeof(short)))
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        // The zero is boxed as short, not int, because callers unbox with (short)
                        // and unboxing needs the exact boxed type.
                        return (short)0;
                    }
                }

                if (type.Equals(typeof(int)))
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return 0;
                    }
                }

                if (type.Equals(typeof(long)))
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        // Convert.ToInt64(0) boxes a long zero, which matches a (long) unbox by
                        // the caller.
                        return Convert.ToInt64(0);
                    }
                }

                if (type.Equals(typeof(decimal)))
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return (decimal)0;
                    }
                }

                if (type.Equals(typeof(float)))
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return (float)0;
                    }
                }

                if (type.Equals(typeof(double)))
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return (double)0;
                    }
                }

                if (type.Equals(typeof(string)))
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        return string.Empty;
                    }
                }

                if (type.Equals(typeof(DateTime)))
                {
                    if (databaseValue == System.DBNull.Value || databaseValue == null)
                    {
                        // DateTime.MinValue stands for a missing date. The LastRunDate and
                        // NextRunDate setters of ReportSavedParameters turn it back into null.
                        return DateTime.MinValue;
                    }
                }

                // Reached for a non-null value or for a type not listed above. For example,
                // GetValue(typeof(Guid), DBNull.Value) returns DBNull.Value itself.
                return databaseValue;
            }

            return null;
        }
    }
}
