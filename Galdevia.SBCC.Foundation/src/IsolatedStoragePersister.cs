using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml;
using System.Xml.Serialization;


namespace Galdevia.SBCC.Foundation
{
    /// <summary>
    /// The IsolatedStoragePersister class provides an interface to save and load files to and from isolated storage.
    /// </summary>
    /// <remarks>
    /// Default isolated storage quota is 256KB (262,144 bytes). Request to increase quota will automatically pop up a confirm dialog to the user.
    /// Documenation: http://msdn.microsoft.com/en-us/library/cc838369(VS.95).aspx / http://msdn.microsoft.com/en-us/library/system.io.isolatedstorage.aspx
    /// 
    /// Example usage:
    /// 
    /// Increasing quota:
    /// 
    /// using (IsolatedStorageFile isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
    /// {
    ///     if (!isolatedStorage.IncreaseQuotaTo(isolatedStorage.Quota + 1048576))
    ///     {
    ///         // Well, we asked. They didn't reply.
    ///     }
    /// }
    /// 
    /// Saving a string:
    /// 
    /// IsolatedStoragePersister isolatedStorage = new IsolatedStoragePersister("prefix");
    /// isolatedStorage.Save("test.txt", "Hello world!");
    /// 
    /// Loading a string:
    /// 
    /// IsolatedStoragePersister isolatedStorage = new IsolatedStoragePersister("prefix");
    /// string savedString = isolatedStorage.Load("test.txt");
    /// </remarks>
    public class IsolatedStoragePersister
    {
        private const int MINIMUM_XML_QUOTA_BYTES = 20 * 1024 * 1024;   // Minimum amount of isolated storage to get XML file persisted
        private const int PADDING_QUOTA_BYTES = 512 * 1024;             // Extra padding that accompanies a greater quota request

        private readonly string m_filenamePrefix = null;                // Filename prefix to be applied to all files



        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="filenamePrefix">Unique filename prefix.</param>
        public IsolatedStoragePersister(string filenamePrefix)
        {
            m_filenamePrefix = filenamePrefix;
        }



        /// <summary>
        /// Reserve isolated storage space for XML files.
        /// </summary>
        /// <returns></returns>
        public static bool Reserve()
        {
            bool success = false;

            try
            {
                using (IsolatedStorageFile isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Returns true only when the quota actually grew; if the quota is already at
                    // or above the 20 MB minimum, the result is false even though no more space is
                    // needed.
                    if (isolatedStorage.Quota < MINIMUM_XML_QUOTA_BYTES)
                    {
                        // Request reserve more quota
                        if (isolatedStorage.IncreaseQuotaTo(MINIMUM_XML_QUOTA_BYTES))
                        {
                            // Reserved successfully
                            success = true;
                        }
                    }
                }
            }
            catch (IsolatedStorageException)
            {
                // Do nothing
            }

            return success;
        }



        /// <summary>
        /// Saves a string to isolated storage.
        /// </summary>
        /// <param name="filename">Relative path and filename.</param>
        /// <param name="data">String to save.</param>
        /// <returns></returns>
        public bool Save(string filename, string data)
        {
            bool success = false;

            try
            {
                // Argument exceptions are not caught below, so a null or empty filename or data
                // throws to the caller instead of returning false.
                if (string.IsNullOrEmpty(filename))
                {
                    throw new ArgumentNullException("filename", "Filename must be non-null and non-empty");
                }

                if (string.IsNullOrEmpty(data))
                {
                    throw new ArgumentNullException("data", "Data must be non-null and non-empty");
                }

                using (IsolatedStorageFile isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // An existing file is kept intact until the space check has passed, and is
                    // truncated only just before writing.
                    using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream(m_filenamePrefix + filename, FileMode.OpenOrCreate, isolatedStorage))
                    {
                        // Compares a character count with a byte count, so multi-byte characters
                        // can need more room than this check assumes.
                        if (isolatedStorage.AvailableFreeSpace < data.Length)
                        {
                            // Not enough room, request more
                            if (!isolatedStorage.IncreaseQuotaTo(isolatedStorage.Quota + data.Length + PADDING_QUOTA_BYTES))
                            {
                                // No more room, give up
                                return success;
                            }
                        }

                        fileStream.SetLength(0);

                        // Write the string
                        using (StreamWriter writer = new StreamWriter(fileStream))
                        {
                            writer.Write(data);
                            writer.Close();
                        }

                        // Success
                        success = true;
                    }
                }
            }
            catch (IsolatedStorageException)
            {
                // Do nothing
            }

            return success;
        }



        /// <summary>
        /// Saves an XML object to isolated storage.
        /// </summary>
        /// <param name="filename">Relative path and filename.</param>
        /// <param name="type">XML object type.</param>
        /// <param name="data">XML object to save.</param>
        /// <returns></returns>
        public bool SaveXML(string filename, Type type, IXmlSerializable data)
        {
            bool success = false;

            // Try to reserve more isolated storage space if necessary
            for (int tries = 1; tries <= 2; tries++)
            {
                try
                {
                    if (string.IsNullOrEmpty(filename))
                    {
                        throw new ArgumentNullException("filename", "Filename must be non-null and non-empty");
                    }

                    using (IsolatedStorageFile isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        // As in Save, Create truncates the file first, so a failed serialization
                        // leaves a truncated or empty file.
                        using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream(m_filenamePrefix + filename, FileMode.Create, isolatedStorage))
                        {
                            using (XmlWriter xmlWriter = XmlWriter.Create(fileStream))
                            {
                                XmlSerializer serializer = new XmlSerializer(type);
                                serializer.Serialize(xmlWriter, data);
                                success = true;
                                xmlWriter.Close();
                                // The break also ends the retry loop, so a successful first
                                // attempt is never repeated.
                                break;
                            }
                        }
                    }
                }
                catch (IsolatedStorageException)
                {
                    // A second storage failure falls through without a retry, and the method
                    // returns false.
                    if (1 == tries)
                    {
                        try
                        {
                            // Try to reserve more isolated storage space
                            using (IsolatedStorageFile isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
                            {
                                // Doubles the quota but never asks for less than 20 MB; for
                                // example, a 256 KB quota becomes a request for 20 MB.
                                if (!isolatedStorage.IncreaseQuotaTo(Math.Max((isolatedStorage.Quota * 2), MINIMUM_XML_QUOTA_BYTES)))
                                {
                                    // Cannot reserve more space
                                    break;
                                }
                            }
                        }
                        catch (IsolatedStorageException)
                        {
                            // Cannot reserve more space
                            break;
                        }
                    }
                }
            }

            return success;
        }



        /// <summary>
        /// Loads a string from isolated storage.
        /// </summary>
        /// <param name="filename">Relative path and filename.</param>
        /// <returns></returns>
        public string Load(string filename)
        {
            string data = null;

            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    throw new ArgumentNullException("filename", "Filename must be non-null and non-empty");
                }

                using (IsolatedStorageFile isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream(m_filenamePrefix + filename, FileMode.Open, isolatedStorage))
                    {
                        using (StreamReader reader = new StreamReader(fileStream))
                        {
                            // A missing file throws IsolatedStorageFileException, which is an
                            // IsolatedStorageException, so the method returns null for a file
                            // never saved.
                            data = reader.ReadToEnd();
                            reader.Close();
                        }
                    }
                }
            }
            catch (IsolatedStorageException)
            {
                // Do nothing
            }

            return data;
        }



        /// <summary>
        /// Loads an XML object from isolated storage.
        /// </summary>
        /// <param name="filename">Relative path and filename.</param>
        /// <param name="type">XML object type.</param>
        /// <returns></returns>
        public IXmlSerializable LoadXML(string filename, Type type)
        {
            IXmlSerializable data = null;

            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    throw new ArgumentNullException("filename", "Filename must be non-null and non-empty");
                }

                using (IsolatedStorageFile isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream(m_filenamePrefix + filename, FileMode.Open, isolatedStorage))
                    {
                        using (XmlReader xmlReader = XmlReader.Create(fileStream))
                        {
                            XmlSerializer serializer = new XmlSerializer(type);
                            // The cast with "as" yields null when the stored type does not
                            // implement IXmlSerializable, and null is also returned on any storage
                            // failure.
                            data = serializer.Deserialize(xmlReader) as IXmlSerializable;
                            xmlReader.Close();
                        }
                    }
                }
            }
            catch (IsolatedStorageException)
            {
                // Do nothing
            }

            return data;
        }



        /// <summary>
        /// Deletes all isolated storage files with associated filename prefix.
        /// </summary>
        /// <returns></returns>
        public bool ClearAll()
        {
            bool success = false;

            try
            {
                using (IsolatedStorageFile isolatedStorage = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // GetFileNames lists only the store root, so files in subdirectories are
                    // neither matched nor deleted.
                    foreach (string file in isolatedStorage.GetFileNames())
                    {
                        // Delete only files with specific prefix
                        if (file.StartsWith(m_filenamePrefix))
                        {
                            isolatedStorage.DeleteFile(file);
                        }
                    }
                }

                // Success
                success = true;
            }
            catch (IsolatedStorageException)
            {
                // Do nothing
            }

            return success;
        }
    }
}
