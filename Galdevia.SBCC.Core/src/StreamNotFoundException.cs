using System;
using System.IO;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines an execption class used to indicate that the specified stream is missing from the specified file.
    /// </summary>
    public class StreamNotFoundException : FileNotFoundException
    {
        #region Private Member Variables
        /// <summary>
        /// The name of the stream that was expected to have been found within the specified file.
        /// </summary>
        private readonly string m_stream = String.Empty;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Initializes a new instance of the StreamNotFoundException class using the specified
        /// file and stream names.
        /// </summary>
        /// <param name="file">The name of the file that could not be found.</param>
        /// <param name="stream">The name of the stream that was not found within the specified file.</param>
        public StreamNotFoundException(string file, string stream) : base(String.Empty, file)
        {
            //Init values to the ones specified during construction
            m_stream = stream;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the name of the stream that was not found within the specified file.
        /// </summary>
        public string Stream
        {
            // This is the stream name passed to the constructor. It may be null, because the
            // constructor does not check it.
            get { return m_stream; }
        }

        /// <summary>
        /// Gets the message that describes the current exception.
        /// </summary>
        public override string Message
        {
            // The message is built here because the base constructor gets an empty message. For
            // stream "data" in file "a.bin" this reads: Stream "data" not found in "a.bin". A null
            // name or file shows as "" because string concatenation treats null as empty.
            get { return "Stream \"" + m_stream + "\" not found in \"" + FileName + "\""; }
        }
        #endregion
    }
}
