/*
 * Keeps a folder of custom report files, each wrapped in a CustomReportFile that reads and writes
 * its title and other metadata. The constructor creates the folder when it is missing, and every
 * later call enumerates it again, so the disk holds all the state. ReportFiles sorts by title, and
 * that order defines the indexes used by Remove(int) and GetDisplayIndexByTitle, while GetByTitle
 * counts in raw enumeration order. Add copies a file in and stamps metadata on the copy, but does
 * nothing when a file with that name is already present.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    using Galdevia.CCR.CustomReporting.BusinessLogic;

    public class CustomReportsCollection
    {
        private readonly DirectoryInfo m_folder;

        public CustomReportsCollection(DirectoryInfo folder)
        {
            m_folder = folder;

            if (!folder.Exists)
                folder.Create();
        }

        /// <summary>
        /// Builds a new list on every get by reading the folder and each file's title again, so two
        /// reads can differ if files change in between.
        /// </summary>
        public List<CustomReportFile> ReportFiles
        {
            get
            {
                List<CustomReportFile> files = new List<CustomReportFile>();

                foreach (FileInfo file in m_folder.EnumerateFiles())
                {
                    CustomReportFile crFile = new CustomReportFile(file);
                    files.Add(crFile);
                }

                // sort by title
                files.Sort(delegate(CustomReportFile x, CustomReportFile y)
                {
                    // string.Compare is culture-sensitive and places a null title before any
                    // string.
                    return string.Compare(x.Title, y.Title);
                });

                return files;
            }
        }

        /// <summary>
        /// Returns null without touching the folder when a file with the same name already exists
        /// there, and the existing file keeps its metadata.
        /// </summary>
        public CustomReportFile Add(FileInfo file, string title, StatisticGroups statisticGroups, string dataSetsUsed, bool isWizardCreated)
        {
            CustomReportFile newFile = null;

            string filePath = Path.Combine(m_folder.FullName, file.Name);

            if (!File.Exists(filePath))
            {
                file.CopyTo(filePath);

                // Metadata is written on the copy in the folder: Mono's copy leaves the source's
                // NTFS streams (extended attributes here) behind.
                newFile = new CustomReportFile(new FileInfo(filePath));
                newFile.Title = title;
                newFile.StatisticGroups = statisticGroups;
                newFile.DataSetsUsed = dataSetsUsed;
                newFile.IsWizardCreated = isWizardCreated;
            }

            return newFile;
        }

        /// <summary>
        /// The index is a position in the title-sorted ReportFiles list. With three files, index 1
        /// deletes the second and leaves currentIndex at 1, so nothing is thrown. Index 3 ends the
        /// loop with currentIndex 3, deletes nothing and does not throw, and only index 4 or more
        /// throws.
        /// </summary>
        public void Remove(int index)
        {
            int currentIndex = 0;
            foreach (CustomReportFile file in ReportFiles)
            {
                if (currentIndex == index)
                {
                    file.File.Delete();
                    break;
                }

                currentIndex++;
            }

            if (index > currentIndex)
                throw new ApplicationException("Invalid index to remove from custom reports set");
        }

        /// <summary>
        /// Matches by title only, in raw enumeration order, and deletes just the first match.
        /// </summary>
        public void Remove(CustomReportFile reportFile)
        {
            foreach (FileInfo file in m_folder.EnumerateFiles())
            {
                CustomReportFile saveReportFile = new CustomReportFile(file);

                if (saveReportFile.Title.Equals(reportFile.Title))
                {
                    file.Delete();
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the position in title-sorted order, the same order Remove(int) uses, or -1 when
        /// no title matches.
        /// </summary>
        public int GetDisplayIndexByTitle(string reportTitle)
        {
            int index = -1;
            int i = 0;

            foreach (CustomReportFile file in ReportFiles)
            {
                if (file.Title.Equals(reportTitle))
                {
                    index = i;
                    break;
                }

                i++;
            }

            return index;
        }

        /// <summary>
        /// The out index counts files in enumeration order, not title-sorted order, so it need not
        /// equal GetDisplayIndexByTitle for the same title. The method returns null and sets -1
        /// when nothing matches.
        /// </summary>
        public CustomReportFile GetByTitle(string reportTitle, out int index)
        {
            CustomReportFile requiredFile = null;
            index = -1;

            int currentIndex = 0;
            foreach (FileInfo file in m_folder.EnumerateFiles())
            {
                CustomReportFile reportFile = new CustomReportFile(file);

                if (reportFile.Title.Equals(reportTitle))
                {
                    requiredFile = reportFile;
                    index = currentIndex;
                    break;
                }

                currentIndex++;
            }

            return requiredFile;
        }
    }
}
