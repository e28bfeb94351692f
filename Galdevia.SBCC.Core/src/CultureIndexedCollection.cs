using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Galdevia.SBCC.Core
{
    ///<summary>
    /// Holds a collection of values that can be indexed by a culture ID string.
    ///</summary>
    public sealed class CultureIndexedCollection<T>
    {
        /// <summary>
        /// Stores the CultureIndexedValues.
        /// </summary>
        private readonly Dictionary<string, T> _entries;

        ///<summary>
        /// Adds the value for the specified culture.
        ///</summary>
        ///<param name="culture">The culture.</param>
        ///<param name="value">The value.</param>
        public void AddValue(string culture, T value)
        {
            if (culture == null)
            {
                throw new ArgumentNullException("culture", "Cannot add value as the culture passed was null.  Please provide a valid culture name.");
            }

            // Value types at their default, such as 0 or false, are rejected as if they were null.
            if (value == null || value.Equals(default(T)))
            {
                throw new ArgumentNullException("value", "Cannot add value as the value passed was null.  Please provide a valid non-null value parameter.");
            }

            // Culture names are stored as given, with no normalising through CultureInfo, but keys
            // compare without regard to case, so "en-GB" and "en-gb" count as the same key here.
            if (_entries.ContainsKey(culture))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "An entry already exists for the specified culture of \"{0}\".  Please provide a unique culture for this entry.", culture), "culture");
            }
            _entries[culture] = value;
        }

        ///<summary>
        /// Initializes a new instance of the <see cref="CultureIndexedCollection{T}"/> class.
        ///</summary>
        public CultureIndexedCollection()
        {
            _entries = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
        }

        ///<summary>
        /// Gets the value for specified culture.
        ///</summary>
        ///<param name="culture">The culture.</param>
        ///<returns></returns>
        public T GetValueForCulture(string culture)
        {
            return getValueForCulture(culture);
        }

        ///<summary>
        /// Gets the culture codes.
        ///</summary>
        public IEnumerable<string> CultureCodes
        {
            get { return _entries.Keys; }
        }
        
        ///<summary>
        /// Removes the value.
        ///</summary>
        ///<param name="culture">The culture.</param>
        public void RemoveValue(string culture)
        {
            if (culture == null)
            {
                throw new ArgumentNullException("culture", "Cannot remove the value as the culture passed was null.  Please provide a valid culture name.");
            }

            if (!_entries.ContainsKey(culture))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "A value entry does not exist for the specified culture of \"{0}\".  Please provide a culture whos value exists.", culture), "culture");
            }
            _entries.Remove(culture);
        }

        ///<summary>
        /// Determines whether the collection contains a value for culture.
        ///</summary>
        ///<param name="culture">The culture.</param>
        ///<returns>
        ///	<c>true</c> if the collection contains a value for culture; otherwise, <c>false</c>.
        ///</returns>
        public bool ContainsValueForCulture(string culture)
        {
            // Unknown culture names throw CultureNotFoundException; null also fails here.
            CultureInfo cultureInfo = new CultureInfo(culture);
            if (_entries.ContainsKey(cultureInfo.Name))
            {
                return true;
            }

            // A specific culture falls back to its parent, so "fr-CA" matches an entry for "fr";
            // only one level is tried.
            return !cultureInfo.IsNeutralCulture ? _entries.ContainsKey(cultureInfo.Parent.Name) : false;
        }

        /// <summary>
        /// Gets the value for the current culture of the CurrentThread, or the value for the invariant culture if the current culture is the invariant culture.
        /// </summary>
        /// <value>The value.</value>
        public T CultureInvariantValue
        {
			// The invariant culture name is the empty string, so this needs an entry stored under
			// that key, else it throws.
			get { return getValueForCulture(CultureInfo.InvariantCulture.Name); }
        }

        /// <summary>
        /// Gets the loc string for the current culture of the CurrentThread, or the value for the invariant culture if the current culture is the invariant culture.
        /// </summary>
        /// <value>The value.</value>
        public T Value
        {
            get
            {
                string currentCultureName = Thread.CurrentThread.CurrentCulture.Name;
                // Checking first avoids the exception getValueForCulture throws when nothing
                // matches.
                if (ContainsValueForCulture(currentCultureName))
                {
                    return (GetValueForCulture(currentCultureName));
                }
                return CultureInvariantValue;
            }
        }

        /// <summary>
        /// Sets the specified culture.
        /// </summary>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        public void SetValue(string culture, T value)
        {
            if (value == null || value.Equals(default(T)))
            {
                throw new ArgumentNullException("value", "Cannot set value as the parameter passed was null.  Please provide a valid non-null argument.");
            }
            // Unlike AddValue, this overwrites an existing entry and does not check culture for
            // null.
            _entries[culture] = value;
        }

        /// <summary>
        /// Gets the value for culture.
        /// </summary>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        private T getValueForCulture(string culture)
        {
            if (culture == null)
            {
                throw new ArgumentNullException("culture", "Cannot get entry for culture as the culture passed was null.  Please provide a valid culture identifier string.");
            }

            CultureInfo cultureInfo = new CultureInfo(culture);
            // Lookup uses the normalised CultureInfo name, so entries must be stored under that
            // form to be found.
            if (_entries.ContainsKey(cultureInfo.Name))
            {
                return _entries[cultureInfo.Name];
            }

            if (!cultureInfo.IsNeutralCulture && _entries.ContainsKey(cultureInfo.Parent.Name))
            {
                return _entries[cultureInfo.Parent.Name];
            }

            // No match even after the parent step is an error, not a default value.
            throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Cannot get entry for the answer as the entry is not available for culture \"{0}\".", culture), "culture");
        }
    }
}
