using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Copies the fields and properties of one object onto another using reflection
    /// </summary>
    public static class ReflectedType
    {
        /// <summary>
        /// Binding flags matching every instance and static member, public or not
        /// </summary>
        private const BindingFlags AllMembers = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Copies the field and property values of the source object onto the destination object.
        /// </summary>
        /// <typeparam name="T">The destination type.</typeparam>
        /// <param name="sourceObject">The source object.</param>
        /// <param name="destObject">The destination object.</param>
        public static void CopyObject<T>(object sourceObject, T destObject)
        {
            List<KeyValuePair<object, object>> sourceValues = new List<KeyValuePair<object, object>>();
            sourceValues.Add(new KeyValuePair<object, object>(sourceObject, destObject));
            CopyObject<T>(sourceObject, destObject, sourceValues);
        }

        /// <summary>
        /// Copies the field and property values of the source object onto the destination object,
        /// keeping track of the values already copied.
        /// </summary>
        /// <typeparam name="T">The destination type.</typeparam>
        /// <param name="sourceObject">The source object.</param>
        /// <param name="destObject">The destination object.</param>
        /// <param name="sourceValues">The source values already copied, each with its copy.</param>
        private static void CopyObject<T>(object sourceObject, T destObject, ICollection<KeyValuePair<object, object>> sourceValues)
        {
            try
            {
                if (sourceObject == null)
                {
                    throw new ArgumentNullException("sourceObject", "Source object must be non-null");
                }

                if (destObject == null)
                {
                    throw new ArgumentNullException("destObject", "Destination object must be non-null");
                }

                Type sourceType = sourceObject.GetType();
                Type destType = destObject.GetType();

                // Instance fields of every visibility are copied by name; a name
                // missing on the destination is skipped.
                foreach (FieldInfo sourceField in sourceType.GetFields((AllMembers & ~BindingFlags.Static) | BindingFlags.GetField))
                {
                    FieldInfo destField = destType.GetField(sourceField.Name, AllMembers | BindingFlags.SetProperty);
                    if (destField == null)
                    {
                        continue;
                    }

                    // Value types and strings are assigned directly, which copies value types and
                    // shares immutable strings.
                    if (IsSimpleType(destField.FieldType))
                    {
                        try
                        {
                            destField.SetValue(destObject, sourceField.GetValue(sourceObject));
                        }
                        catch (Exception ex)
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                        }
                        continue;
                    }

                    // Abstract destination types are skipped since they cannot be created to
                    // receive a copy.
                    if (!destField.FieldType.IsAbstract)
                    {
                        object sourceValue = null;
                        try
                        {
                            sourceValue = sourceField.GetValue(sourceObject);
                        }
                        catch (Exception ex)
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                        }

                        // Reference values are copied into new objects, recursively.
                        HandleField(sourceValue, destField, destObject, sourceObject, sourceValues);
                    }
                }

                foreach (PropertyInfo sourceProperty in sourceType.GetProperties((AllMembers & ~BindingFlags.Static) | BindingFlags.GetProperty))
                {
                    // Passing an empty type array matches only non-indexed properties, so indexers
                    // are skipped.
                    PropertyInfo destProperty = destType.GetProperty(sourceProperty.Name, AllMembers | BindingFlags.SetProperty, null, null, new Type[0], null);
                    // Read-only properties are skipped; for auto-properties the backing field was
                    // already copied above.
                    if (destProperty == null || !destProperty.CanWrite)
                    {
                        continue;
                    }

                    if (IsSimpleType(destProperty.PropertyType))
                    {
                        try
                        {
                            destProperty.SetValue(destObject, sourceProperty.GetValue(sourceObject, null), null);
                        }
                        catch (Exception ex)
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                        }
                        continue;
                    }

                    if (!destProperty.PropertyType.IsAbstract)
                    {
                        object sourceValue = null;
                        try
                        {
                            sourceValue = sourceProperty.GetValue(sourceObject, null);
                        }
                        catch (Exception ex)
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                        }

                        HandleProperty(sourceValue, destProperty, destObject, sourceObject, sourceValues);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Determines whether the type is copied by value.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns><c>true</c> if the type is a primitive, value type, string or date; otherwise, <c>false</c>.</returns>
        private static bool IsSimpleType(Type type)
        {
            // IsValueType already covers primitives and DateTime; those checks add nothing.
            return type.IsPrimitive || type.IsValueType || type.Equals(typeof(string)) || type.Equals(typeof(DateTime));
        }

        /// <summary>
        /// Copies a reference valued property onto the destination object.
        /// </summary>
        /// <param name="sourceValue">The source property value.</param>
        /// <param name="targetProperty">The destination property.</param>
        /// <param name="destObject">The destination object.</param>
        /// <param name="sourceObject">The source object.</param>
        /// <param name="sourceValues">The source values already copied, each with its copy.</param>
        private static void HandleProperty(object sourceValue, PropertyInfo targetProperty, object destObject, object sourceObject, ICollection<KeyValuePair<object, object>> sourceValues)
        {
            // A null source clears the destination, leaving it alone if it is already null.
            if (sourceValue == null)
            {
                try
                {
                    if (targetProperty.GetValue(destObject, null) != null)
                    {
                        targetProperty.SetValue(destObject, null, null);
                    }
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                }
                return;
            }

            bool alreadyCopied = false;
            // sourceValues holds every source object already copied in this call with its copy, so
            // cycles and shared references do not recurse forever.
            foreach (KeyValuePair<object, object> knownValue in sourceValues)
            {
                // This uses Equals, so types that override it may match distinct objects as the
                // same value.
                if (knownValue.Key.Equals(sourceValue))
                {
                    try
                    {
                        alreadyCopied = true;
                        // A repeated reference gets the copy made for it, so it stays shared
                        // within the destination.
                        targetProperty.SetValue(destObject, knownValue.Value, null);
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                    }
                }
            }

            if (alreadyCopied)
            {
                return;
            }

            // A property that points back to its owner is set to the destination object.
            if (sourceValue.Equals(sourceObject))
            {
                try
                {
                    targetProperty.SetValue(destObject, destObject, null);
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                }
                return;
            }

            object copy = null;
            try
            {
                // Needs a public parameterless constructor; otherwise the member is left
                // unchanged, with only a warning.
                copy = Activator.CreateInstance(targetProperty.PropertyType);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
            }

            if (copy != null)
            {
                // The value is recorded with its copy before recursing so a cycle back to it
                // stops at the check above.
                sourceValues.Add(new KeyValuePair<object, object>(sourceValue, copy));
                CopyObject<object>(sourceValue, copy, sourceValues);
                try
                {
                    targetProperty.SetValue(destObject, copy, null);
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Copies a reference valued field onto the destination object.
        /// </summary>
        /// <param name="sourceValue">The source field value.</param>
        /// <param name="targetField">The destination field.</param>
        /// <param name="destObject">The destination object.</param>
        /// <param name="sourceObject">The source object.</param>
        /// <param name="sourceValues">The source values already copied, each with its copy.</param>
        private static void HandleField(object sourceValue, FieldInfo targetField, object destObject, object sourceObject, ICollection<KeyValuePair<object, object>> sourceValues)
        {
            // Same rules as HandleProperty, applied to fields.
            if (sourceValue == null)
            {
                try
                {
                    if (targetField.GetValue(destObject) != null)
                    {
                        targetField.SetValue(destObject, null);
                    }
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                }
                return;
            }

            bool alreadyCopied = false;
            foreach (KeyValuePair<object, object> knownValue in sourceValues)
            {
                if (knownValue.Key.Equals(sourceValue))
                {
                    try
                    {
                        alreadyCopied = true;
                        targetField.SetValue(destObject, knownValue.Value);
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                    }
                }
            }

            if (alreadyCopied)
            {
                return;
            }

            if (sourceValue.Equals(sourceObject))
            {
                try
                {
                    targetField.SetValue(destObject, destObject);
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                }
                return;
            }

            object copy = null;
            try
            {
                // The field's declared type is created, so a derived source value is copied only
                // as far as that type's members allow.
                // Arrays are cloned with their elements.
                copy = targetField.FieldType.IsArray
                    ? ((Array)sourceValue).Clone()
                    : Activator.CreateInstance(targetField.FieldType);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
            }

            if (copy != null)
            {
                // The value is recorded with its copy before recursing so a cycle back to it
                // stops at the check above.
                sourceValues.Add(new KeyValuePair<object, object>(sourceValue, copy));
                CopyObject<object>(sourceValue, copy, sourceValues);
                try
                {
                    targetField.SetValue(destObject, copy);
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                }
            }
        }
    }
}
