/*
 * Keeps a folder of recently generated report files, each tagged through RecentReportFile with a
 * title, base report id, base title and timestamp. Add and AddOverwriteExisting write that
 * metadata onto the source file and then copy it in, so the copy has the metadata only if the file
 * copy carries the NTFS streams along. ReportFiles orders files by creation time, and Remove(int)
 * uses that order, while the other lookups and removals match the identifying values in raw
 * enumeration order. Archive deletes files whose stored timestamp is older than a retention
 * period, either inline or on a background thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;


namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    using Galdevia.SBCC.Diagnostics;

    public class RecentReportsCollection
    {
        private readonly DirectoryInfo m_folder;

        public RecentReportsCollection(DirectoryInfo folder)
        {
            m_folder = folder;

            if (!folder.Exists)
                folder.Create();
        }

        /// <summary>
        /// Oldest creation time first. List.Sort is unstable, so files with equal creation times
        /// have no fixed order between calls.
        /// </summary>
        public List<RecentReportFile> ReportFiles
        {
            get
            {
                List<RecentReportFile> files = new List<RecentReportFile>();

                foreach (FileInfo file in m_folder.EnumerateFiles())
                {
                    RecentReportFile rrFile = new RecentReportFile(file);
                    files.Add(rrFile);
                }

                // sort by file creation time
                files.Sort(delegate(RecentReportFile x, RecentReportFile y)
                {
                    return DateTime.Compare(x.File.CreationTime, y.File.CreationTime);
                });

                return files;
            }
        }

        /// <summary>
        /// Age is measured from the stored Timestamp, not from the file's creation time. With a
        /// seven-day retention, a report stamped eight days ago is deleted, and one exactly seven
        /// days old is kept because the comparison is strict. Any exception is logged and
        /// swallowed, and because the try wraps the whole loop, one failure ends the sweep for the
        /// remaining files.
        /// </summary>
        public void Archive(TimeSpan retentionPeriod, bool async)
        {
            ThreadStart archiveProcess = delegate()
            {
                try
                {
                    foreach (FileInfo file in m_folder.EnumerateFiles())
                    {
                        RecentReportFile saveReportFile = new RecentReportFile(file);

                        TimeSpan archiveInterval = DateTime.Now - saveReportFile.Timestamp;
                        if (archiveInterval > retentionPeriod)
                        {
                            file.Delete();
                        }
                    }
                }

                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
            };

            // The background thread does not keep the process alive, and the caller gets no signal
            // when it finishes.
            if (async)
            {
                Thread thread = new Thread(archiveProcess);
                thread.Name = "ArchiveRecentReportsCollectionThread";
                thread.IsBackground = true;
                thread.Start();
            }

            else
                archiveProcess();
        }

        /// <summary>
        /// Returns null and changes nothing when the folder already holds a file with that name.
        /// </summary>
        public RecentReportFile Add(FileInfo file, int baseReportId, string title, string baseTitle)
        {
            RecentReportFile newFile = null;

            string filePath = Path.Combine(m_folder.FullName, file.Name);

            if (!File.Exists(filePath))
            {
                // The metadata goes onto the source file before CopyTo, so the source is modified
                // as well.
                newFile = new RecentReportFile(file);
                newFile.Title = title;
                newFile.BaseTitle = baseTitle;
                newFile.BaseReportId = baseReportId;
                newFile.Timestamp = DateTime.Now;

                file.CopyTo(filePath);

                // The copy is wrapped again so that the returned object reads the file in the
                // folder, not the source.
                newFile = new RecentReportFile(new FileInfo(filePath));
            }

            return newFile;
        }

        /// <summary>
        /// The index is a position in creation-time order. An index equal to the file count deletes
        /// nothing and does not throw; only larger ones throw.
        /// </summary>
        public void Remove(int index)
        {
            int currentIndex = 0;
            foreach (RecentReportFile file in ReportFiles)
            {
                if (currentIndex == index)
                {
                    file.File.Delete();
                    break;
                }

                currentIndex++;
            }

            if (index > currentIndex)
                throw new ApplicationException("Invalid index to remove from recent reports set");
        }

        /// <summary>
        /// A file matches only when title, base title and base report id all match, and only the
        /// first such file is deleted.
        /// </summary>
        public void Remove(RecentReportFile reportFile)
        {
            foreach (FileInfo file in m_folder.EnumerateFiles())
            {
                RecentReportFile saveReportFile = new RecentReportFile(file);

                if (saveReportFile.Title.Equals(reportFile.Title) &&
                    saveReportFile.BaseTitle.Equals(reportFile.BaseTitle) &&
                    saveReportFile.BaseReportId == reportFile.BaseReportId)
                {
                    file.Delete();
                    break;
                }
            }
        }

        /// <summary>
        /// There is no break, so every file for that base report is deleted, not just the first.
        /// </summary>
        public void RemoveByBaseTitle(int baseReportId, string baseReportTitle)
        {
            foreach (FileInfo file in m_folder.EnumerateFiles())
            {
                RecentReportFile saveReportFile = new RecentReportFile(file);

                if (saveReportFile.BaseReportId == baseReportId &&
                    saveReportFile.BaseTitle.Equals(baseReportTitle))
                {
                    saveReportFile.File.Delete();
                }
            }
        }

        /// <summary>
        /// Returns null when no file matches all three values.
        /// </summary>
        public RecentReportFile GetByTitle(string reportTitle, string baseTitle, int baseReportId)
        {
            RecentReportFile requiredFile = null;

            foreach (FileInfo file in m_folder.EnumerateFiles())
            {
                RecentReportFile reportFile = new RecentReportFile(file);

                if (reportFile.Title.Equals(reportTitle) &&
                    reportFile.BaseTitle.Equals(baseTitle) &&
                    reportFile.BaseReportId == baseReportId)
                {
                    requiredFile = reportFile;
                    break;
                }
            }

            return requiredFile;
        }

        /// <summary>
        /// Unlike Add, this replaces any same-named file in the folder and never returns null.
        /// </summary>
        public RecentReportFile AddOverwriteExisting(FileInfo file, int baseReportId, string title, string baseTitle)
        {
            RecentReportFile newFile = new RecentReportFile(file);
            newFile.Title = title;
            newFile.BaseTitle = baseTitle;
            newFile.BaseReportId = baseReportId;
            newFile.Timestamp = DateTime.Now;

            string filePath = Path.Combine(m_folder.FullName, file.Name);

            file.CopyTo(filePath, true);
            newFile = new RecentReportFile(new FileInfo(filePath));

            return newFile;
        }
    }
}
