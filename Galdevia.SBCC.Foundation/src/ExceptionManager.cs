using System;


namespace Galdevia.SBCC.Foundation
{
    /// <summary>
    /// The ExceptionManager class just provides static methods to save and load exceptions to and from a file.
    /// </summary>
    public static class ExceptionManager
    {
        private const string FILENAME = "LastException.txt";            // Name of the file to save the exception information to



        /// <summary>
        /// Helper function to save exception information into isolated storage.
        /// </summary>
        /// <param name="ex">Last exception.</param>
        /// <param name="filenamePrefix">Unique filename prefix.</param>
        public static void SaveLastException(Exception ex, string filenamePrefix)
        {
            // A null exception is ignored rather than overwriting the previously saved text, so
            // the last non-null error stays on disk.
            if (null != ex)
            {
                IsolatedStoragePersister isolatedStorage = new IsolatedStoragePersister(filenamePrefix);
                isolatedStorage.Save(FILENAME, ex.ToString());
            }
        }



        /// <summary>
        /// Helper function to load last exception information from isolated storage.
        /// </summary>
        /// <param name="filenamePrefix">Unique filename prefix.</param>
        /// <returns>Exception if one was saved. Null otherwise.</returns>
        public static Exception LoadLastException(string filenamePrefix)
        {
            IsolatedStoragePersister isolatedStorage = new IsolatedStoragePersister(filenamePrefix);
            string savedString = isolatedStorage.Load(FILENAME);
            if (!string.IsNullOrEmpty(savedString))
            {
                // Only the ToString text survives the round trip, so the returned exception
                // carries the whole saved text as its message and has no original type or stack
                // trace.
                return new Exception(savedString);
            }
            return null;
        }
    }
}
