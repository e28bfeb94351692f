/*
 * Keeps a page's view state and control state in one hidden form field, gzip-compressing the
 * serialized data when that makes it shorter. Save pairs both states, serializes them with a
 * signed LosFormatter, and writes either "1" plus compressed base64 or "0" plus the serialized
 * text. Load reads that field, strips the one-character flag, inflates the data if it is flagged,
 * and deserializes it back into both states. Both methods use the same lazily created formatter,
 * so reading uses the same settings as writing.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;

using System.IO;
using System.IO.Compression;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public class ViewStateCompressor : PageStatePersister
    {
        #region Private Members/Constants

        private const string m_compressedViewStateFieldName = "__VSTATE";
        /// <summary>
        /// Chunk size for the inflate loop; because the size limit is checked after each chunk, the
        /// output can run at most this many bytes past the limit before Load throws.
        /// </summary>
        private const int m_readBufferSize = 1024;
        // The most bytes a posted view state may inflate to, checked before the signature is. View state sent
        // uncompressed must fit in one request (maxRequestLength: 4 MB by default, 20 MB in the custom reporting
        // service), which holds at most 15 MB of it in base64; pages write far less.
        private const int m_maxViewStateSize = 32 * 1024 * 1024;
        private LosFormatter m_stateFormatter;

        #endregion
        #region Constructors
        
        public ViewStateCompressor( Page page ) : base( page )
        {}

        #endregion
        #region Private Properties

        protected LosFormatter StateFormatter
        {
            get
            {
                if (m_stateFormatter == null)
                {
                    // Signing is enabled with the field name as key modifier, so data is only
                    // accepted when it carries a signature made with the same settings.
                    m_stateFormatter = new LosFormatter(true, m_compressedViewStateFieldName);
                }
                return m_stateFormatter;
            }
        }

        #endregion

        #region Load

        /// <summary>
        /// Load Method
        /// </summary>
        public override void Load()
        {
            string compressedViewStateFragment = Page.Request.Form[m_compressedViewStateFieldName];
            // Requires the flag character plus at least one character of payload.
            if (string.IsNullOrEmpty(compressedViewStateFragment) || compressedViewStateFragment.Length < 2)
            {
                throw new ApplicationException("Failed to decompress and deserialize web page viewstate - 3");
            }

            // Any first character other than "1", including "0", is treated as uncompressed.
            bool isCompressed = compressedViewStateFragment.StartsWith("1");
            compressedViewStateFragment = compressedViewStateFragment.Substring(1);
            string decompressedViewStateFragment;
            if (isCompressed)
            {
                byte[] compressedBytes = Convert.FromBase64String(compressedViewStateFragment);

                using (MemoryStream inputStream = new MemoryStream())
                {
                    inputStream.Write(compressedBytes, 0, compressedBytes.Length);
                    inputStream.Position = 0;
                    // leaveOpen is true because the outer using already disposes inputStream.
                    using (GZipStream gzipStream = new GZipStream(inputStream, CompressionMode.Decompress, true))
                    {
                        using (MemoryStream outputStream = new MemoryStream())
                        {
                            byte[] readBuffer = new byte[m_readBufferSize];
                            int bytesRead = gzipStream.Read(readBuffer, 0, readBuffer.Length);
                            // A stream that inflates to nothing is rejected here instead of being
                            // deserialized.
                            if (bytesRead == 0)
                            {
                                throw new ApplicationException("Failed to decompress and deserialize web page viewstate - 1");
                            }
                            while (bytesRead > 0)
                            {
                                outputStream.Write(readBuffer, 0, bytesRead);
                                // With the 32 MB limit, a small body that inflates to gigabytes
                                // stops as soon as a little over 32 MB has been written.
                                if (outputStream.Length > m_maxViewStateSize)
                                {
                                    throw new ApplicationException("Failed to decompress and deserialize web page viewstate - 4");
                                }
                                bytesRead = gzipStream.Read(readBuffer, 0, readBuffer.Length);
                            }
                            // Re-encoded to base64 because Deserialize takes the same text form
                            // that Save produced before decoding it.
                            decompressedViewStateFragment = Convert.ToBase64String(outputStream.ToArray());
                        }
                    }
                }
            }
            else
            {
                decompressedViewStateFragment = compressedViewStateFragment;
            }

            // Deserialize checks the signature; any result that is not a Pair fails below.
            Pair pair = StateFormatter.Deserialize(decompressedViewStateFragment) as Pair;
            if (pair != null)
            {
                ViewState = pair.First;
                ControlState = pair.Second;
            }
            else
            {
                throw new ApplicationException("Failed to decompress and deserialize web page viewstate - 2");
            }
        }

        #endregion
        #region Save

        /// <summary>
        /// Save Method
        /// </summary>
        public override void Save()
        {
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                Pair pair = new Pair(ViewState, ControlState);
                StateFormatter.Serialize(writer, pair);
                string serializedViewState = writer.ToString();

                // The serializer's output is base64, so it is decoded to compress the raw bytes
                // rather than their text encoding.
                byte[] rawBytes = Convert.FromBase64String(serializedViewState);
                using (MemoryStream outputStream = new MemoryStream())
                {
                    // The inner using must end before ToArray is called, because disposing the
                    // gzip stream writes the final block and footer; leaveOpen keeps outputStream
                    // readable afterwards.
                    using (GZipStream gzipStream = new GZipStream(outputStream, CompressionMode.Compress, true))
                    {
                        gzipStream.Write(rawBytes, 0, rawBytes.Length);
                    }
                    string compressedViewstateString = Convert.ToBase64String(outputStream.ToArray());
                    // For example, 4000 serialized characters that compress to 2500 base64
                    // characters are stored as "1" plus the 2500. Otherwise the original text is
                    // kept, so the field is never more than one character longer than the
                    // serialized form.
                    if (compressedViewstateString.Length < serializedViewState.Length)
                    {
                        compressedViewstateString = "1" + compressedViewstateString;
                    }
                    else
                    {
                        compressedViewstateString = "0" + serializedViewState;
                    }

                    // Registered through ScriptManager so the field is written for both full and
                    // partial-page postbacks.
                    ScriptManager.RegisterHiddenField(Page, m_compressedViewStateFieldName, compressedViewstateString);
                }
            }
        }

        #endregion
    }
}
