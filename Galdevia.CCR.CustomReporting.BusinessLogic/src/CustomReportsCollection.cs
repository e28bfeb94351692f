/*
 * Manages a folder of report files whose titles and metadata are held by CustomReportFile.
 * ReportFiles lists every file in the folder sorted by title, and the display indexes used by
 * Remove(int) and GetDisplayIndexByTitle refer to that sorted order. Add writes metadata onto the
 * source file, copies the file into the folder and returns a wrapper over the copy. Lookups by
 * title read each file's title stream and compare case-sensitively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public class CustomReportsCollection
    {
        private readonly DirectoryInfo m_folder;

        public CustomReportsCollection(DirectoryInfo folder)
        {
            m_folder = folder;
            if (!folder.Exists)
            {
                folder.Create();
            }
        }

        public List<CustomReportFile> ReportFiles
        {
            get
            {
                List<CustomReportFile> crf = new List<CustomReportFile>();

                // Every file in the folder becomes an entry, without filtering, and each Title
                // read during sorting accesses the file again.
                foreach (FileInfo filePath in m_folder.EnumerateFiles())
                {
                    CustomReportFile file = new CustomReportFile(filePath);
                    crf.Add(file);
                }

                // Sort.
                crf.Sort(delegate(CustomReportFile x, CustomReportFile y)
                    {
                        return String.Compare(x.Title, y.Title);
                    });

                return crf;
            }
        }

        // Add a new report if it doesn't exist.
        public CustomReportFile Add(FileInfo file, string title, StatisticGroups statisticGroups, string dataSetsUsed, bool isWizardCreated)
        {
            CustomReportFile crf = null;

            // Continue if file doesn't exist.
            string filePath = Path.Combine(m_folder.FullName, file.Name);
            // Existence is checked by file name only; when a file with that name is already
            // present, nothing is written or copied and null is returned.
            if (!File.Exists(filePath))
            {
                crf = new CustomReportFile(file);
                // The metadata is written to the source file, before the copy is made.
                crf.Title = title; // Add new title.
                crf.StatisticGroups = statisticGroups;
                crf.DataSetsUsed = dataSetsUsed;
                crf.IsWizardCreated = isWizardCreated;

                file.CopyTo(filePath, false);

                // The returned wrapper points at the copy inside the folder, not at the source.
                crf = new CustomReportFile(new FileInfo(filePath));
            }

            return crf;
        }

        // Remove a report if it exists.
        public void Remove(int index)
        {
            // Positions count through the sorted ReportFiles list, so index 0 is the first title
            // in sort order.
            int i = 0;
            foreach (CustomReportFile crf in ReportFiles)
            {
                if (i == index)
                {
                    crf.File.Delete();
                    break;
                }
                i++;
            }

            // Without a match the loop leaves i equal to the file count; for 3 files, index 5
            // throws here, while a negative index returns without deleting anything.
            if (index > i)
            {
                throw new ApplicationException("Invalid index to remove from custom reports set");
            }
        }

        // Remove a report if it exists.
        public void Remove(CustomReportFile reportFile)
        {
            // The first file in enumeration order whose title matches is deleted, which may not be
            // the file behind reportFile; when titles repeat, only one file is removed.
            foreach (FileInfo filePath in m_folder.EnumerateFiles())
            {
                CustomReportFile dummyReportFile = new CustomReportFile(filePath);
                if (dummyReportFile.Title.Equals(reportFile.Title))
                {
                    filePath.Delete();
                    break;
                }
            }
        }

        public int GetDisplayIndexByTitle(string reportTitle)
        {
            int index = -1;
            int internalIndex = 0;
            // Uses the sorted order, so the result can be passed to Remove(int); -1 means no title
            // matched.
            foreach (CustomReportFile file in ReportFiles)
            {
                // Case-sensitive comparison.
                if (file.Title.Equals(reportTitle))
                {
                    index = internalIndex;
                    break;
                }

                internalIndex++;
            }
            return index;
        }

        public CustomReportFile GetByTitle(string reportTitle, out int index)
        {
            CustomReportFile crf = null;
            index = -1;
            int internalIndex = 0;
            // Walks the folder in raw enumeration order, so the out index is a position in that
            // order rather than the sorted display index.
            foreach (FileInfo filePath in m_folder.EnumerateFiles())
            {
                CustomReportFile dummyReportFile = new CustomReportFile(filePath);
                
                // Case-sensitive comparison.
                if (dummyReportFile.Title.Equals(reportTitle))
                {
                    crf = dummyReportFile;
                    index = internalIndex;
                    break;
                }

                internalIndex++;
            }
            return crf;
        }
    }
}
