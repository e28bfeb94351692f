using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// ObjectContractSerializer class provides a deep cloning/copy mechanism as
    /// required by the pattern for a deep copy.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public static class ObjectContractSerializer<T>
    {

        /// <summary>
        /// Make a deep copy of an object that is marked with DataContract and DataMember
        /// </summary>
        /// <param name="source">The source object</param>
        /// <returns>The copy</returns>
        public static T DeepClone(T source)
        {
            try
            {
                // if null then represent as such
                if (ReferenceEquals(source, null))
                    return default(T);

                T target;
                // create a formatter
                var serializer = new DataContractSerializer(typeof(T));
                // create a memory stream for serialization/deserialization
                using (Stream stream = new MemoryStream())
                {
                    // first write the type to the memory stream - convert to raw bytes
                    serializer.WriteObject(stream, source);
                    // The stream must be rewound after writing, or ReadObject would start at the
                    // end and find no data.
                    stream.Seek(0, SeekOrigin.Begin);
                    
                    // read the object out and store
                    target = (T) serializer.ReadObject(stream);
                }

                // return obj
                return target;
            }
            catch (Exception exc)
            {
                // add the detail to the log file
                LoggingManager.Instance.AddEntry
                    (TraceEventType.Error, exc.ToString());
                throw;
            }
        }

        /// <summary>
        /// Serializes an object of input type to the output type : note we assume that
        /// both types are serialization aware : e.g. Object of type R Is Cloned To T
        /// It is the responsibility of the caller to ensure that the bit pattern
        /// is ready suited to the destination type in the math pattern sense
        /// </summary>
        /// <typeparam name="R">The type parameter.</typeparam>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static T Convert<R>(R source)
        {
            try
            {
                // Serialize the source object to the target object 
                // this copies the object without a need for a strict 
                // parent/child relationship and supports R<>T
                if (ReferenceEquals(source, null))
                    return default(T);
                // The source is written with R's contract and read back with T's, so the result
                // holds only members whose names and namespaces match in both contracts; the root
                // name and namespace of R must also be what T's serializer expects, or ReadObject
                // throws.
                var serializer = new DataContractSerializer(typeof (R));
                // create a memory stream
                using (Stream stream = new MemoryStream())
                {
                    // first write the object
                    serializer.WriteObject(stream, source);
                    // skip to front
                    stream.Seek(0, SeekOrigin.Begin);

                    // allocate a deserializer and deserialize the object and clear the stream

                    var deserializer = new DataContractSerializer(typeof (T));
                    // get result in target object
                    return (T) deserializer.ReadObject(stream);
                }
            }
            catch (Exception exc)
            {
                // add the detail to the log file
                LoggingManager.Instance.AddEntry
                    (TraceEventType.Error, exc.ToString());
                throw;
            }
        }

        private const string m_hashProviderName = "WeakHashProvider";

        /// <summary>
        /// Gets the hash code for the specified object as a string
        /// </summary>
        /// <param name="source">The reference instance.</param>
        /// <returns></returns>
        public static string GetHash(T source)
        {
            try
            {
                if (ReferenceEquals(source, null))
                    return String.Empty;

                // The hash depends on the serialized form, so two objects with the same data
                // members give the same hash, and adding or renaming data members changes it.
                var serializer = new DataContractSerializer(typeof (T));
                Stream stream = new MemoryStream();

                using (stream)
                {
                    // first write the type to the memory stream
                    serializer.WriteObject(stream, source);
                    // skip to the front
                    stream.Seek(0, SeekOrigin.Begin);
                    // cache the buffer
                    var buffer = new byte[stream.Length];
                    // A single Read on a rewound MemoryStream returns the whole written length, so
                    // the buffer is filled in one call.
                    int count = stream.Read(buffer, 0, buffer.Length);
                    
                    if (count <= 0) // failed
                        throw new ApplicationException("Failed to compute hash string value");
                    // The bytes are hashed by the provider named "WeakHashProvider"; the result is
                    // a string form of the hash.
                    return VerifyDataManager.HashData(buffer, m_hashProviderName);
                }
            }
            catch (Exception exc)
            {
                // add the detail to the log file
                LoggingManager.Instance.AddEntry
                    (TraceEventType.Error, exc.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets the serialized size -- needed by extensive reporting tools
        /// </summary>
        /// <param name="source">The source object</param>
        /// <returns>The size of the object as defined by the serialization layer</returns>
        public static long GetSize(T source)
        {
            try
            {
                if (ReferenceEquals(source, null))
                    return 0;
                // create a formatter
                var serializer = new DataContractSerializer(typeof (T));
                // create a memory stream for serialization/deserialization
                Stream stream = new MemoryStream();
                using (stream)
                {
                    // first write the type to the memory stream - convert to raw bytes
                    serializer.WriteObject(stream, source);

                    // return the length of the stream -- which equals the size of the
                    // serialized stream
                    return stream.Length;
                }
            }
            catch (Exception exc)
            {
                // add the detail to the log file
                LoggingManager.Instance.AddEntry
                    (TraceEventType.Error, exc.ToString());
                throw;
            }
        }
    }
}
