// Stand-in for the Silverlight runtime's System.Windows.Controls.OpenFileDialog and SaveFileDialog (the browser's file
// choosers). Plain: no user chooses here, so ShowDialog answers false (nothing chosen) unless File/FileName was set.
using System.IO;

namespace System.Windows.Controls
{
    public class OpenFileDialog
    {
        public string Filter { get; set; }
        public int FilterIndex { get; set; }
        public bool Multiselect { get; set; }

        /// <summary>The chosen file.</summary>
        public FileInfo File { get; set; }

        public bool? ShowDialog()
        {
            return File != null;
        }
    }

    public class SaveFileDialog
    {
        public string Filter { get; set; }
        public string DefaultExt { get; set; }

        /// <summary>The chosen file's path.</summary>
        public string FileName { get; set; }

        public bool? ShowDialog()
        {
            return !string.IsNullOrEmpty(FileName);
        }

        public Stream OpenFile()
        {
            return new FileStream(FileName, FileMode.Create, FileAccess.Write);
        }
    }
}
