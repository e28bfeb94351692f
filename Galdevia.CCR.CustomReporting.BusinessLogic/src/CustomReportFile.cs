/*
 * Wraps one report file and keeps its title, statistic groups, data sets and wizard flag as named
 * streams of that file, through NTFSFile.Read and Write. Each property reads or writes the stream
 * on every access and caches nothing, so values always reflect the file's current state.
 */
using System;
using System.IO;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public class CustomReportFile
    {
        private const string STREAM_NAME_TITLE = "IPOCCR_ReportTitle";
        private const string STREAM_NAME_STATISTIC_GROUPS = "IPOCCR_StatisticGroups";
        private const string STREAM_NAME_DATA_SETS_USED = "IPOCCR_DataSetsUsed";
        private const string STREAM_NAME_IS_WIZARD_CREATED = "IPOCCR_IsWizardCreated";

        private readonly FileInfo m_file;

        public CustomReportFile(FileInfo file)
        {
            m_file = file;
        }

        public FileInfo File
        {
            get
            {
                return m_file;
            }
        }
        
        public string Title
        {
            get
            {
                return NTFSFile.Read(m_file.FullName, STREAM_NAME_TITLE);
            }
            set
            {
                NTFSFile.Write(value, m_file.FullName, STREAM_NAME_TITLE);
            }
        }

        public StatisticGroups StatisticGroups
        {
            get
            {
                // The enum is stored as its integer text; a value of 5 is written as "5" and
                // parsed back. A missing stream is not caught here, unlike in IsWizardCreated.
                return (StatisticGroups) Int32.Parse(NTFSFile.Read(m_file.FullName, STREAM_NAME_STATISTIC_GROUPS));
            }
            set
            {
                NTFSFile.Write(((int)value).ToString(), m_file.FullName, STREAM_NAME_STATISTIC_GROUPS);
            }
        }

        public string DataSetsUsed
        {
            get
            {
                return NTFSFile.Read(m_file.FullName, STREAM_NAME_DATA_SETS_USED);
            }
            set
            {
                NTFSFile.Write(value, m_file.FullName, STREAM_NAME_DATA_SETS_USED);
            }
        }

        public bool IsWizardCreated
        {
            get
            {
                try
                {
                    // Only a missing stream falls back to false; text other than True or False, in
                    // any case, still makes Boolean.Parse throw.
                    return Boolean.Parse(NTFSFile.Read(m_file.FullName, STREAM_NAME_IS_WIZARD_CREATED));
                }
                catch(StreamNotFoundException)
                {
                    return false;
                }
            }
            set
            {
                // bool.ToString writes "True" or "False", which Boolean.Parse reads back.
                NTFSFile.Write(value.ToString(), m_file.FullName, STREAM_NAME_IS_WIZARD_CREATED);
            }
        }
    }
}
