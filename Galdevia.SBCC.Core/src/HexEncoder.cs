using Galdevia.SBCC.Diagnostics;
using System;
using System.Diagnostics;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Hex Encoder
    /// </summary>
    public static class HexEncoder
    {
        /// <summary>
        /// Converts hex string to byte array
        /// </summary>
        /// <param name="hexinput">The hexidecimal input</param>
        /// <returns>array of bytes</returns>
        public static byte[] HexStringToByteArray(String hexinput)
        {
            byte[] byteOutput;
            try
            {
                if (hexinput == null)
                {
                    throw new ArgumentNullException("hexinput", "Hex string must be non-null");
                }

                // An empty string yields null rather than an empty array, so callers must check
                // the result for null.
                if (hexinput == String.Empty)
                    return null;

                // An odd length is padded with a leading zero, so "ABC" is read as "0ABC" and
                // gives the bytes 0x0A, 0xBC.
                if ((hexinput.Length % 2) == 1)
                    hexinput = "0" + hexinput;

                int numberOfChars = hexinput.Length;
                // Length should be even
                int byteLength = numberOfChars / 2;
                byteOutput = new byte[byteLength];
                // allocate byte array based on half of string length
                for (int indexBytes = 0; indexBytes < byteLength; indexBytes++)
                {
                    // Each pair of characters becomes one byte in base 16; a pair that is not
                    // valid hex makes Convert.ToByte throw, and the exception is logged and
                    // rethrown.
                    byteOutput[indexBytes] = Convert.ToByte(hexinput.Substring(indexBytes * 2, 2), 16);
                }
            }
            catch (Exception exc)
            {
                // add the detail to the log file
                LoggingManager.Instance.AddEntry
                    (TraceEventType.Error, exc.ToString());
                throw;
            }
            return byteOutput;
        }

        /// <summary>
        /// Converts to hex string.
        /// </summary>
        /// <param name="byteInput">The byte input.</param>
        /// <returns></returns>
        public static String ByteArrayTohexString(byte[] byteInput)
        {
            String stringOutput = String.Empty;
            try
            {
                if (byteInput == null)
                {
                    throw new ArgumentNullException("byteInput", "Byte array must be non-null");
                }

                // Each byte becomes two uppercase hex digits, so { 0x0A, 0xBC } gives "0ABC"; an
                // empty array gives an empty string.
                foreach (byte data in byteInput)
                    stringOutput = stringOutput + data.ToString("X2"); // Hex format
            }
            catch (Exception exc)
            {
                // add the detail to the log file
                LoggingManager.Instance.AddEntry
                    (TraceEventType.Error, exc.ToString());
                throw;
            }
            return stringOutput;
        }

    }
}
