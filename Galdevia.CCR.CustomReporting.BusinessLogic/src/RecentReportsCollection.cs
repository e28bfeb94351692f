/*
 * Manages a folder of recent report files whose metadata lives in named NTFS streams on each file
 * rather than in a separate index. The metadata is title, base report id, base title and
 * timestamp. RecentReportFile reads or writes one stream through NTFSFile on every property
 * access, so nothing is cached, and reading a stream a file lacks throws StreamNotFoundException.
 * RecentReportsCollection copies report files into the folder with their metadata, finds or
 * deletes them by matching metadata, and deletes those older than a retention period. Every lookup
 * scans the folder again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public class RecentReportFile
    {
        private const string STREAM_NAME_TITLE = "IPOCCR_ReportTitle";
        private const string STREAM_NAME_TIMESTAMP = "IPOCCR_ReportTimestamp";
        private const string STREAM_NAME_BASE_REPORT_ID = "IPOCCR_BaseReportID";
        private const string STREAM_NAME_BASE_REPORT_TITLE = "IPOCCR_BaseReportTitle";
        private readonly FileInfo m_file;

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
                string ticks = NTFSFile.Read(m_file.FullName, STREAM_NAME_TIMESTAMP);
                // The timestamp is stored as its decimal tick count, so it comes back exact but
                // with Unspecified kind. Non-numeric text throws FormatException.
                return new DateTime(long.Parse(ticks));
            }
            set { NTFSFile.Write(value.Ticks.ToString(), m_file.FullName, STREAM_NAME_TIMESTAMP); }
        }

        public int BaseReportId
        {
            // Empty or non-numeric stream content throws FormatException.
            get { return int.Parse(NTFSFile.Read(m_file.FullName, STREAM_NAME_BASE_REPORT_ID)); }
            set { NTFSFile.Write(value.ToString(), m_file.FullName, STREAM_NAME_BASE_REPORT_ID); }
        }

        public string BaseTitle
        {
            get { return NTFSFile.Read(m_file.FullName, STREAM_NAME_BASE_REPORT_TITLE); }
            set { NTFSFile.Write(value, m_file.FullName, STREAM_NAME_BASE_REPORT_TITLE); }
        }
    }

    public class RecentReportsCollection
    {
        private readonly DirectoryInfo m_folder;
        public RecentReportsCollection(DirectoryInfo folder)
        {
            m_folder = folder;
            // Creating the folder here lets later EnumerateFiles calls find it.
            if (!folder.Exists)
            {
                folder.Create();
            }
        }

        public List<RecentReportFile> ReportFiles
        {
            get
            {
                List<RecentReportFile> rfs = new List<RecentReportFile>();
                RecentReportFile rf;
                foreach (FileInfo file in m_folder.EnumerateFiles())
                {
                    rf = new RecentReportFile(file);
                    rfs.Add(rf);
                }
                // Oldest creation time comes first. Remove(int) counts indexes in this order.
                rfs.Sort((x, y) => DateTime.Compare(x.File.CreationTime, y.File.CreationTime));
                return rfs;
            }
        }

        public void Archive(TimeSpan retentionPeriod, bool async)
        {
            // A file whose timestamp stream is missing or unparsable throws out of the loop. The
            // catch below then ends the pass, and the files after it go unchecked until the next
            // call.
            ThreadStart cleanup = new ThreadStart(() =>
                {
                    try
                    {
                        RecentReportFile rf;
                        foreach (FileInfo file in m_folder.EnumerateFiles())
                        {
                            rf = new RecentReportFile(file);
                            // E.g. with a 7-day retention, a file stamped 8 days ago is deleted
                            // and one stamped 6 days ago is kept.
                            if (DateTime.Now - rf.Timestamp > retentionPeriod)
                            {
                                file.Delete();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // due to the nature of the permissions this files are being created and written this results
                        // in a permission issue that can be solved in time, for now changes are done
                        // bypass the potential exceptions that can cause runtime errors
                    }
                });

            // In async mode the call returns at once and the pass runs on a background thread. In
            // both modes its exceptions are swallowed.
            if (async)
            {
                Thread cleanupThread = new Thread(cleanup)
                    {
                        Name = "ArchiveRecentReportsCollectionThread",
                        // background threads don't keep the application from closing
                        IsBackground = true
                    };

                cleanupThread.Start();
            }
            else
            {
                cleanup();
            }
        }

        public RecentReportFile Add(FileInfo file, int baseReportId, string title, string baseTitle)
        {
            RecentReportFile rf = null;
            string fileName = Path.Combine(m_folder.FullName, file.Name);

            // do not overwrite
            if (!System.IO.File.Exists(fileName))
            {
                // The metadata is written into the source file's own streams, so the source is
                // changed, and the copy made below is expected to carry those streams.
                rf = new RecentReportFile(file);
                rf.Title = title;
                rf.BaseTitle = baseTitle;
                rf.BaseReportId = baseReportId;
                rf.Timestamp = DateTime.Now;
                file.CopyTo(fileName, false);

                // Returns a wrapper on the folder copy, not on the source. When a file of that
                // name already exists, nothing is written and null is returned.
                rf = new RecentReportFile(new FileInfo(fileName));
            }

            return rf;
        }

        public void Remove(int index)
        {
            // After the loop, i equals index when an item was deleted, or the item count when none
            // was. An index above the count throws, while an index equal to the count or below
            // zero deletes nothing and returns quietly.
            int i = 0;
            foreach (RecentReportFile item in ReportFiles)
            {
                if (i == index)
                {
                    item.File.Delete();
                    break;
                }
                i++;
            }
            if (index > i)
            {
                throw new ApplicationException("Invalid index to remove from recent reports set");
            }
        }

        public void Remove(RecentReportFile reportFile)
        {
            RecentReportFile rf;
            foreach (FileInfo file in m_folder.EnumerateFiles())
            {
                rf = new RecentReportFile(file);
                // Only the first file matching all three values is deleted, and the timestamp is
                // not compared. Any file lacking one of these streams throws
                // StreamNotFoundException.
                if (rf.Title.Equals(reportFile.Title) 
                    && rf.BaseTitle.Equals(reportFile.BaseTitle) 
                    && rf.BaseReportId == reportFile.BaseReportId)
                {
                    file.Delete();
                    break;
                }
            }
        }

        public void RemoveByBaseTitle(int baseReportId, string baseReportTitle)
        {
            RecentReportFile rf;
            foreach (FileInfo file in m_folder.EnumerateFiles())
            {
                rf = new RecentReportFile(file);
                // Unlike Remove, this deletes every file that matches, not just the first.
                if(rf.BaseReportId == baseReportId 
                    && rf.BaseTitle.Equals(baseReportTitle))
                {
                    rf.File.Delete();
                }
            }
        }

        public RecentReportFile GetByTitle(string reportTitle, string baseTitle, int baseReportId)
        {
            RecentReportFile match = null;
            RecentReportFile rf;
            foreach (FileInfo file in m_folder.EnumerateFiles())
            {
                rf = new RecentReportFile(file);
                // Returns the first file matching all three values, or null when none does.
                if (rf.Title.Equals(reportTitle) 
                    && rf.BaseTitle.Equals(baseTitle) 
                    && rf.BaseReportId == baseReportId)
                {
                    match = rf;
                    break;
                }
            }
            return match;
        }

        public RecentReportFile AddOverwriteExisting(FileInfo file, int baseReportId, string title, string baseTitle)
        {
            // Works like Add, but it replaces a file of the same name and never returns null. The
            // metadata is still written into the source file first.
            RecentReportFile rf = new RecentReportFile(file);
            rf.Title = title;
            rf.BaseTitle = baseTitle;
            rf.BaseReportId = baseReportId;
            rf.Timestamp = DateTime.Now;
            string filename = Path.Combine(m_folder.FullName, file.Name);
            file.CopyTo(filename, true);

            rf = new RecentReportFile(new FileInfo(filename));

            return rf;
        }
    }
}
