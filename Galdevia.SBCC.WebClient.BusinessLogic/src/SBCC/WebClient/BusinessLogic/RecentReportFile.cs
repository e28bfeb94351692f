/*
 * Wraps one report file and keeps its title, timestamp, base report id and base title in named
 * NTFS streams on the file itself, through NTFSFile. Nothing is cached: every get reads the stream
 * and every set writes it, so the values follow the file on disk rather than this object.
 */
using System;
using System.IO;

using NTFSFile = Galdevia.CCR.CustomReporting.BusinessLogic.NTFSFile;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    using Galdevia.SBCC.Core;

    public class RecentReportFile
    {
        /// <summary>
        /// Changing one of these stream names makes metadata already written under the old name
        /// unreadable through this class.
        /// </summary>
        const string STREAM_NAME_TITLE = "IPOCCR_ReportTitle";
        const string STREAM_NAME_TIMESTAMP = "IPOCCR_ReportTimestamp";
        const string STREAM_NAME_BASE_REPORT_ID = "IPOCCR_BaseReportID";
        const string STREAM_NAME_BASE_REPORT_TITLE = "IPOCCR_BaseReportTitle";

        readonly FileInfo m_file;

        public RecentReportFile(FileInfo file)
        {
            m_file = file;
        }

        public FileInfo File
        {
            get { return m_file; }
        }

        public string Title
        {
            get { return NTFSFile.Read(m_file.FullName, STREAM_NAME_TITLE); }
            set { NTFSFile.Write(value, m_file.FullName, STREAM_NAME_TITLE); }
        }

        public DateTime Timestamp
        {
            get
            {
                string timestamp = NTFSFile.Read(m_file.FullName, STREAM_NAME_TIMESTAMP);
                // The value is stored as a tick count, so the text 864000000000 reads back as
                // exactly one day after DateTime.MinValue. Kind comes back Unspecified whatever
                // was written, and text that is not a number makes long.Parse throw.
                return new DateTime(long.Parse(timestamp));
            }

            set
            {
                NTFSFile.Write(value.Ticks.ToString(), m_file.FullName, STREAM_NAME_TIMESTAMP);
            }
        }

        public int BaseReportId
        {
            get
            {
                // int.Parse throws if the stream text is not a whole number.
                return int.Parse(NTFSFile.Read(m_file.FullName, STREAM_NAME_BASE_REPORT_ID));
            }

            set
            {
                NTFSFile.Write(value.ToString(), m_file.FullName, STREAM_NAME_BASE_REPORT_ID);
            }
        }

        public string BaseTitle
        {
            get
            {
                return NTFSFile.Read(m_file.FullName, STREAM_NAME_BASE_REPORT_TITLE);
            }

            set
            {
                NTFSFile.Write(value, m_file.FullName, STREAM_NAME_BASE_REPORT_TITLE);
            }
        }
    }
}
