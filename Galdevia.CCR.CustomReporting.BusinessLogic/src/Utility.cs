/*
 * Provides static helpers for report data that share no state and need no call order. One parses a
 * date string and falls back to DateTime.MinValue. One estimates an object's size by
 * binary-serializing it into memory. Three walk an object's public properties by reflection: to
 * fill them with small random values, to copy same-named values to another object, or to turn a
 * sequence of objects into a DataTable of text columns. Each of these recognises only a fixed set
 * of property types and leaves properties of any other type alone; the two that change objects
 * process properties in parallel.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// Galdevia Custom Reporting Utility class
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Parse date in Big Database specific string format
        /// </summary>
        /// <param name="dateTime">Big Database specific string format</param>
        /// <returns>parsed date</returns>
        public static DateTime DateParseSafe(string dateTime)
        {
            DateTime caseDate;
            // No format string is given, so TryParse accepts any date text the current thread
            // culture recognises; for example "03/04/2012" is read as March 4 under en-US and as 3
            // April under en-GB, and the same text can fail on a machine with other regional
            // settings.
            if (DateTime.TryParse(dateTime, out caseDate))
            {
                return caseDate;
            }
            else
            {
                // Unparseable, empty and null input all return here, so callers can spot a failure
                // only by comparing with DateTime.MinValue, which is also the legal result of
                // parsing text such as "0001-01-01".
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Calculates approximated object size in bytes
        /// </summary>
        /// <param name="obj">object to calculate size for</param>
        /// <returns>approximate object size in bytes</returns>
        public static long CalculateApproximateObjectSize(object obj)
        {
            long size;
            // The stream starts empty at position 0, so its final Length equals the number of
            // bytes the formatter wrote; Length must be read inside the using block because a
            // disposed MemoryStream throws ObjectDisposedException on Length.
            using (Stream stream = new MemoryStream())
            {
                // BinaryFormatter writes the whole object graph reachable from obj plus headers
                // and assembly and type names, so the result counts every referenced object and
                // the metadata overhead rather than the object's in-memory footprint.
                BinaryFormatter formatter = new BinaryFormatter();
                // Every type in the graph must be marked serializable; otherwise Serialize throws
                // SerializationException and no size is returned.
                formatter.Serialize(stream, obj);
                size = stream.Length;
            }

            // The same object state serialized twice gives the same length, so the value is useful
            // for comparing objects of one type with each other rather than as an absolute memory
            // figure.
            return size;
        }

        /// <summary>
        /// Sets random values to all public object properties
        /// </summary>
        /// <param name="obj">Object to set random values to</param>
        public static void SetRandomValues(object obj)
        {
            // obj must not be null, because GetType on null throws NullReferenceException before
            // any property is touched; its runtime type, not the declared type, decides which
            // properties are filled.
            Type type = obj.GetType();

            Random random = new Random();

            // GetProperties without binding flags returns public instance and static properties,
            // including inherited ones; a matching property with no public setter, or an indexer,
            // makes SetValue throw once its type hits a branch below.
            PropertyInfo[] properties = type.GetProperties();
            
            // Properties are assigned concurrently; an exception from any SetValue is rethrown by
            // Parallel.ForEach wrapped in an AggregateException, and properties already assigned
            // before the failure keep their new values.
            Parallel.ForEach(
                properties, 
                prop =>
                    {
                        // Type matching is exact, so int and int? take separate branches, and
                        // properties of any type not listed here, such as string, decimal, byte,
                        // enums, TimeSpan? or classes, keep their current values.
                        if (prop.PropertyType.Equals(typeof(int)))
                        {
                            // Next(0, 100) has an exclusive upper bound, so integer properties
                            // receive 0 to 99.
                            prop.SetValue(obj, random.Next(0, 100), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(int?)))
                        {
                            // The boxed int is accepted by an int? property, so nullable
                            // properties always end up with a value and are never set to null.
                            prop.SetValue(obj, random.Next(0, 100), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(long)))
                        {
                            // The draw is still 0 to 99; the cast only gives the boxed value the
                            // property's own type.
                            prop.SetValue(obj, (long)random.Next(0, 100), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(long?)))
                        {
                            prop.SetValue(obj, (long)random.Next(0, 100), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(short)))
                        {
                            // Narrowing to short cannot lose data here because the draw never
                            // exceeds 99.
                            prop.SetValue(obj, (short)random.Next(0, 100), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(short?)))
                        {
                            prop.SetValue(obj, (short)random.Next(0, 100), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(DateTime)))
                        {
                            // Dates fall in a window that starts at the fixed base date in the
                            // code and ends 999 hours (about 41.6 days) later; for example a draw
                            // of 50 gives the base date plus 2 days and 2 hours, with
                            // DateTimeKind.Unspecified.
                            DateTime time = new DateTime(2011, 1, 1) + TimeSpan.FromHours(random.Next(0, 1000));
                            prop.SetValue(obj, time, null);
                        }
                        else if (prop.PropertyType.Equals(typeof(DateTime?)))
                        {
                            // Same 0 to 999 hour window as the non-nullable branch; the nullable
                            // property never receives null.
                            prop.SetValue(obj, new DateTime(2011, 1, 1) + TimeSpan.FromHours(random.Next(0, 1000)), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(TimeSpan)))
                        {
                            // Spans range from zero to 999 seconds, that is at most 16 minutes 39
                            // seconds.
                            TimeSpan timespan = TimeSpan.FromSeconds(random.Next(0, 1000));
                            prop.SetValue(obj, timespan, null);
                        }
                        else if (prop.PropertyType.Equals(typeof(float)))
                        {
                            // Floating-point properties receive whole numbers 0 to 99; no
                            // fractional part is ever produced.
                            prop.SetValue(obj, (float)random.Next(0, 100), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(float?)))
                        {
                            prop.SetValue(obj, (float)random.Next(0, 100), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(double)))
                        {
                            // As with float, the double receives a whole number in 0 to 99.
                            prop.SetValue(obj, (double)random.Next(0, 100), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(double?)))
                        {
                            prop.SetValue(obj, (double)random.Next(0, 100), null);
                        }
                        else if (prop.PropertyType.Equals(typeof(bool)))
                        {
                            // NextDouble returns a value in [0, 1), so a draw below 0.5 gives
                            // false and any other draw gives true, making both outcomes about
                            // equally likely.
                            if (random.NextDouble() < 0.5)
                            {
                                prop.SetValue(obj, false, null);
                            }
                            else
                            {
                                prop.SetValue(obj, true, null);
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(bool?)))
                        {
                            // Same coin flip as the bool branch; a bool? property is never left or
                            // set to null.
                            if (random.NextDouble() < 0.5)
                            {
                                prop.SetValue(obj, false, null);
                            }
                            else
                            {
                                prop.SetValue(obj, true, null);
                            }
                        }
                    });
        }

        /// <summary>
        /// map all same named properies from one object to another
        /// </summary>
        /// <param name="sourceObject">source object to get properties from</param>
        /// <param name="destinationObject">destination object to set properties to</param>
        /// <param name="unmappedProperties">unmapped source properties</param>
        /// <param name="allowNullableChange">allow nullable type change for destination property</param>
        public static void MapProperties(object sourceObject, object destinationObject, out List<string> unmappedProperties, bool allowNullableChange = false)
        {
            // Both objects must be non-null; their runtime types decide which properties are seen,
            // so a derived object passed as object exposes its extra properties too.
            Type type = sourceObject.GetType();

            Type destinationType = destinationObject.GetType();

            // Collects names of source properties whose type is one of the handled types but that
            // had no suitable destination; source properties of any other type (decimal, byte,
            // enums, classes, collections) are skipped without being listed, so an empty list does
            // not mean every property was copied.
            List<string> unmappedProps = new List<string>();

            // List<T> does not support concurrent writes, so every Add from the parallel loop
            // takes this lock; reading source values and writing destination values happen outside
            // it.
            object unmappedPropsLockObj = new object();
            
            // Public instance and static properties, including inherited ones, are returned; a
            // source property without a public getter makes GetValue throw when its type matches a
            // branch.
            PropertyInfo[] properties = type.GetProperties();

            // Each source property is handled independently and in parallel, so the order of names
            // in the unmapped list can differ between runs, and a failing getter or setter
            // surfaces as an AggregateException after some destination properties have already
            // been written.
            Parallel.ForEach(
                properties,
                prop =>
                    {
                        // Each branch follows one pattern: read the source value, look up the
                        // destination property by the same case-sensitive name, write when the
                        // types match exactly or when allowNullableChange is set and the
                        // destination is the nullable or non-nullable twin, and otherwise record
                        // the name. For example an int source Count maps to an int? destination
                        // Count only when allowNullableChange is true, and never maps to a long
                        // Count.
                        if (prop.PropertyType.Equals(typeof(int)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            // GetProperty returns null when the destination has no public property
                            // of this name, which sends the name to the unmapped list.
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(int)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(int?)))
                            {
                                // A boxed int is accepted by an int? property, so the destination
                                // receives the same number and never null.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(int?)))
                        {
                            // The boxed value is null when the source int? has no value.
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(int?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(int)))
                            {
                                // When the source int? is null, SetValue passes null for a
                                // non-nullable int and reflection stores a zero-initialised value,
                                // so a missing value becomes 0 instead of being reported as
                                // unmapped.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(long)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(long)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(long?)))
                            {
                                // Widening long to long? always succeeds and keeps the value.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(long?)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(long?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(long)))
                            {
                                // A null long? source is written as 0 into the long destination,
                                // as in the int? branch.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(short)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(short)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(short?)))
                            {
                                // The short value is stored unchanged in the short? destination.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(short?)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(short?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(short)))
                            {
                                // A null short? source becomes 0 in the short destination.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(string)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            // Strings have no nullable twin, so allowNullableChange has no effect
                            // here; a null source string is copied as null.
                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(string)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(DateTime)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(DateTime)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(DateTime?)))
                            {
                                // A DateTime source keeps its Kind and ticks when stored into a
                                // DateTime? destination.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(DateTime?)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(DateTime?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(DateTime)))
                            {
                                // A null DateTime? source is written as the zero-initialised
                                // DateTime, which is DateTime.MinValue, into the non-nullable
                                // destination.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(TimeSpan)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(TimeSpan)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(TimeSpan?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(TimeSpan?)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(TimeSpan?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(TimeSpan)))
                            {
                                // A null TimeSpan? source becomes TimeSpan.Zero in the
                                // non-nullable destination.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(float)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(float)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(float?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(float?)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(float?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(float)))
                            {
                                // A null float? source becomes 0 in the float destination.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(double)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(double)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(double?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(double?)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(double?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(double)))
                            {
                                // A null double? source becomes 0 in the double destination.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(bool)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(bool)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(bool?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                        else if (prop.PropertyType.Equals(typeof(bool?)))
                        {
                            object value = prop.GetValue(sourceObject, null);
                            PropertyInfo destinationProperty = destinationType.GetProperty(prop.Name);

                            if (null != destinationProperty && destinationProperty.PropertyType.Equals(typeof(bool?)))
                            {
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else if (null != destinationProperty && allowNullableChange && destinationProperty.PropertyType.Equals(typeof(bool)))
                            {
                                // A null bool? source becomes false in the bool destination,
                                // indistinguishable from a real false.
                                destinationProperty.SetValue(destinationObject, value, null);
                            }
                            else
                            {
                                lock (unmappedPropsLockObj)
                                {
                                    unmappedProps.Add(prop.Name);
                                }
                            }
                        }
                    });
            // The out parameter is assigned only after the parallel loop has finished, so callers
            // receive the complete list; if the loop throws, the method exits without assigning
            // it.
            unmappedProperties = unmappedProps;
        }

        /// <summary>
        /// Creates <see cref="DataTable"/> from provided source objects
        /// </summary>
        /// <param name="sourceObjects">source objects to create datatable from</param>
        /// <param name="culture">used culture</param>
        /// <param name="ignoreProperties">properties to ignore from source objects</param>
        /// <param name="unformattedProperties">properties which will not be formatted</param>
        /// <returns>created DataTable</returns>
        public static DataTable CreateMappedDataTable(IEnumerable<object> sourceObjects, CultureInfo culture, IEnumerable<string> ignoreProperties, IEnumerable<string> unformattedProperties)
        {
            // Every column is typed string, so all values are turned into text below and the table
            // carries no numeric or date column types.
            DataTable dataTable = new DataTable();

            // Stays null when sourceObjects is empty, which skips row building and leads to the
            // fallback table name at the end.
            Type sourceType = null;

            // Only the first element is inspected here; sourceObjects is enumerated again for the
            // rows, so it must yield the same items on a second pass.
            foreach (object sourceObject in sourceObjects)
            {
                // The first element must be non-null, otherwise GetType throws
                // NullReferenceException.
                sourceType = sourceObject.GetType();

                // The table takes the first object's type name without namespace; for example a
                // sequence of Order objects gives a table named Order.
                dataTable.TableName = sourceType.Name;

                PropertyInfo[] properties = sourceType.GetProperties();

                foreach (PropertyInfo prop in properties)
                {
                    // ignoreProperties and unformattedProperties are searched with LINQ Contains,
                    // a case-sensitive linear scan per property, and both must be non-null or
                    // Contains throws ArgumentNullException.
                    if (!ignoreProperties.Contains(prop.Name))
                    {
                        // Columns appear in the order GetProperties returns the properties, and
                        // that order is not guaranteed to match declaration order.
                        dataTable.Columns.Add(prop.Name, typeof(string));
                    }
                }

                // break after first record because we are going to use only its properties for DataTable columns
                break;
            }

            // Skipped for empty input, leaving a table with no columns and no rows.
            if (null != sourceType)
            {
                // The property list comes from the first element's type and is reused for every
                // element, so each later element must be of that type or derived from it;
                // otherwise GetValue throws TargetException.
                PropertyInfo[] properties = sourceType.GetProperties();
                
                foreach (object sourceObject in sourceObjects)
                {
                    // NewRow sets every cell to DBNull, and cells whose property type matches no
                    // branch below, such as decimal, byte or enums, are never written, so they
                    // stay DBNull rather than an empty string.
                    DataRow dataRow = dataTable.NewRow();

                    // The lambda captures the current sourceObject and dataRow, so it is rebuilt
                    // for each element and fills exactly that element's row.
                    Action<PropertyInfo> action = prop =>
                        {
                            // Ignored properties have no column, so writing dataRow[prop.Name] for
                            // them would throw ArgumentException; returning early prevents that.
                            if (ignoreProperties.Contains(prop.Name))
                            {
                                return;
                            }

                            if (prop.PropertyType.Equals(typeof(int)))
                            {
                                object value = prop.GetValue(sourceObject, null);
                                // int.ToString(culture) uses the general format without group
                                // separators, so 12345 becomes "12345" in every culture; the
                                // culture only affects the negative sign.
                                dataRow[prop.Name] = ((int)value).ToString(culture);
                            }
                            else if (prop.PropertyType.Equals(typeof(int?)))
                            {
                                object value = prop.GetValue(sourceObject, null);
                                // Null nullable values are written as an empty string rather than
                                // left as DBNull, the same text an empty string property produces.
                                if (null != value)
                                {
                                    dataRow[prop.Name] = ((int)value).ToString(culture);
                                }
                                else
                                {
                                    dataRow[prop.Name] = string.Empty;
                                }
                            }
                            else if (prop.PropertyType.Equals(typeof(long)))
                            {
                                object value = prop.GetValue(sourceObject, null);
                                // Same general format as int; a long of 9876543210 is written as
                                // "9876543210" with no separators.
                                dataRow[prop.Name] = ((long)value).ToString(culture);
                            }
                            else if (prop.PropertyType.Equals(typeof(long?)))
                            {
                                object value = prop.GetValue(sourceObject, null);

                                if (null != value)
                                {
                                    dataRow[prop.Name] = ((long)value).ToString(culture);
                                }
                                else
                                {
                                    dataRow[prop.Name] = string.Empty;
                                }
                            }
                            else if (prop.PropertyType.Equals(typeof(short)))
                            {
                                object value = prop.GetValue(sourceObject, null);
                                // Same general format as int, applied to short.
                                dataRow[prop.Name] = ((short)value).ToString(culture);
                            }
                            else if (prop.PropertyType.Equals(typeof(short?)))
                            {
                                object value = prop.GetValue(sourceObject, null);
                                if (null != value)
                                {
                                    dataRow[prop.Name] = ((short)value).ToString(culture);
                                }
                                else
                                {
                                    dataRow[prop.Name] = string.Empty;
                                }
                            }
                            else if (prop.PropertyType.Equals(typeof(string)))
                            {
                                // String values are copied as they are; no culture or formatting
                                // is applied.
                                object value = prop.GetValue(sourceObject, null);

                                if (null != value)
                                {
                                    dataRow[prop.Name] = value.ToString();
                                }
                                else
                                {
                                    dataRow[prop.Name] = string.Empty;
                                }
                            }
                            else if (prop.PropertyType.Equals(typeof(DateTime)))
                            {
                                object value = prop.GetValue(sourceObject, null);
                                // DateTime text is produced by TimespanFormatter.Format with the
                                // requested culture, so DateTime and TimeSpan columns follow that
                                // formatter's rules.
                                dataRow[prop.Name] = TimespanFormatter.Format((DateTime)value, culture);
                            }
                            else if (prop.PropertyType.Equals(typeof(DateTime?)))
                            {
                                object value = prop.GetValue(sourceObject, null);
                                if (null != value)
                                {
                                    dataRow[prop.Name] = TimespanFormatter.Format((DateTime)value, culture);
                                }
                                else
                                {
                                    dataRow[prop.Name] = string.Empty;
                                }
                            }
                            else if (prop.PropertyType.Equals(typeof(TimeSpan)))
                            {
                                object value = prop.GetValue(sourceObject, null);
                                // Only non-nullable TimeSpan is handled; a TimeSpan? property
                                // matches no branch and its cell stays DBNull.
                                dataRow[prop.Name] = TimespanFormatter.Format((TimeSpan)value, culture);
                            }
                            else if (prop.PropertyType.Equals(typeof(float?)))
                            {
                                object value = prop.GetValue(sourceObject, null);

                                if (null != value)
                                {
                                    // Names in unformattedProperties bypass NumericFormatter and
                                    // use value.ToString(), which follows the current thread
                                    // culture, not the culture argument; under a German thread
                                    // culture 1.5f becomes "1,5" even when culture is en-US.
                                    if (unformattedProperties.Contains(prop.Name))
                                    {
                                        dataRow[prop.Name] = value.ToString();
                                    }
                                    else
                                    {
                                        // All other float values are formatted by
                                        // NumericFormatter.Format with the requested culture.
                                        dataRow[prop.Name] = NumericFormatter.Format((float)value, culture);
                                    }
                                }
                                else
                                {
                                    dataRow[prop.Name] = string.Empty;
                                }
                            }
                            else if (prop.PropertyType.Equals(typeof(float)))
                            {
                                object value = prop.GetValue(sourceObject, null);

                                // The same unformatted-name check as the float? branch, without
                                // the null case, since a float always has a value.
                                if (unformattedProperties.Contains(prop.Name))
                                {
                                    dataRow[prop.Name] = value.ToString();
                                }
                                else
                                {
                                    dataRow[prop.Name] = NumericFormatter.Format((float)value, culture);
                                }
                            }
                            else if (prop.PropertyType.Equals(typeof(double?)))
                            {
                                object value = prop.GetValue(sourceObject, null);
                                if (null != value)
                                {
                                    // Double values follow the same rule as float: listed names
                                    // use the thread culture's ToString, others go through
                                    // NumericFormatter with the given culture.
                                    if (unformattedProperties.Contains(prop.Name))
                                    {
                                        dataRow[prop.Name] = value.ToString();
                                    }
                                    else
                                    {
                                        dataRow[prop.Name] = NumericFormatter.Format((double)value, culture);
                                    }
                                }
                                else
                                {
                                    dataRow[prop.Name] = string.Empty;
                                }
                            }
                            else if (prop.PropertyType.Equals(typeof(double)))
                            {
                                object value = prop.GetValue(sourceObject, null);

                                // Non-nullable doubles skip the null check but otherwise match the
                                // double? branch.
                                if (unformattedProperties.Contains(prop.Name))
                                {
                                    dataRow[prop.Name] = value.ToString();
                                }
                                else
                                {
                                    dataRow[prop.Name] = NumericFormatter.Format((double)value, culture);
                                }
                            }
                            else if (prop.PropertyType.Equals(typeof(bool?)))
                            {
                                object value = prop.GetValue(sourceObject, null);

                                if (null != value)
                                {
                                    // bool.ToString ignores culture, so values are always "True"
                                    // or "False".
                                    dataRow[prop.Name] = value.ToString();
                                }
                                else
                                {
                                    dataRow[prop.Name] = string.Empty;
                                }
                            }
                            else if (prop.PropertyType.Equals(typeof(bool)))
                            {
                                object value = prop.GetValue(sourceObject, null);
                                // Non-nullable Booleans are never empty and render as "True" or
                                // "False".
                                dataRow[prop.Name] = value.ToString();
                            }
                        };

                    // Array.ForEach runs the action for each property in turn on this thread, so
                    // every property has been written into dataRow before the next line adds the
                    // row with all its cells filled. An exception in any property propagates
                    // directly.
                    Array.ForEach(properties, action);
                    // Rows are appended in the order sourceObjects yields them, one row per
                    // element including the first.
                    dataTable.Rows.Add(dataRow);
                }
            }

            // A type name is never empty, so the table name is empty only when no element was
            // seen.
            if (string.IsNullOrEmpty(dataTable.TableName))
            {
                dataTable.TableName = "Empty";
            }

            // Empty input therefore yields a table named Empty with zero columns and zero rows.
            return dataTable;
        }
    }
}
