using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Helper class that provides serialization and desearilizaton of an object to and from an array of bytes
    /// </summary>
    public static class ObjectBinarySerializer
    {
		///<summary>
		/// Serializes the specified object to an array of bytes.
		///</summary>
		///<param name="obj">The obj.</param>
		///<returns>
		/// The serialized object as an array of bytes.
		///</returns>
		public static byte[] ObjectToByteArray(object obj)
        {
            try
            {
                // Null becomes an empty array, which ByteArrayToObject turns back into null.
                if (obj == null)
                {
                    return new byte[0];
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(ms, obj);
                    return ms.ToArray();
                }
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
				LoggingManager.Instance.AddEntry(TraceEventType.Warning, "SerializationException occurred");
                return null;
            }
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}
        }

		///<summary>
		/// Deserializes a previously serialized object.
		///</summary>
		///<param name="buffer">The array of bytes that contains the serialized object.</param>
		///<returns>
		///A reference to the object that was deserialized.
		///</returns>
		public static object ByteArrayToObject(byte[] buffer)
        {
            try
            {
                if (buffer == null)
                {
                    throw new ArgumentNullException("buffer", "Bytes to de-serialize must be non-null");
                }

                // Empty input means a null object, matching the output of ObjectToByteArray.
                if (buffer.Length == 0)
                {
                    return null;
                }

                BinaryFormatter bf = new BinaryFormatter();
                using (MemoryStream ms = new MemoryStream(buffer))
                {
                    // Deserialization rebuilds whatever types the bytes describe, so the buffer
                    // should come from this process's own serialization.
                    return bf.Deserialize(ms);
                }
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
				LoggingManager.Instance.AddEntry(TraceEventType.Warning, "SerializationException occurred");
                return null;
            }
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}
        }
		
		///<summary>
		/// Deep clones the specified object.
		///</summary>
		///<param name="obj">The obj.</param>
		///<returns></returns>
		public static object DeepClone(object obj)
        {
            try
            {
                // Unlike ObjectToByteArray, serialization errors are not swallowed here; they are
                // logged and rethrown.
                if (obj == null)
                {
                    return null;
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(ms, obj);
                    // The stream must be rewound after writing, or Deserialize would read from the
                    // end and fail.
                    ms.Position = 0;
                    return (formatter.Deserialize(ms));
                }
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}
        }
    }
}
