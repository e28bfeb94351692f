// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.RadUpload and its event data (the file
// upload control). Plain: the file dialog has no user here, so ShowFileDialog selects nothing and Items stays empty.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class SelectedFile
    {
        public SelectedFile(FileInfo file)
        {
            File = file;
        }

        public FileInfo File { get; private set; }
        public string Name { get { return File.Name; } }
        public long Size { get { return File.Length; } }
    }

    /// <summary>What the upload handler answered.</summary>
    public class UploadHandlerData
    {
        private readonly Dictionary<string, object> m_customData = new Dictionary<string, object>();

        public bool IsSuccess { get; set; }
        public string Message { get; set; }

        public Dictionary<string, object> CustomData
        {
            get { return m_customData; }
        }
    }

    public class FileEventArgs : RoutedEventArgs
    {
        public FileEventArgs(SelectedFile selectedFile)
        {
            SelectedFile = selectedFile;
        }

        public SelectedFile SelectedFile { get; private set; }
    }

    public class FileUploadedEventArgs : FileEventArgs
    {
        public FileUploadedEventArgs(SelectedFile selectedFile, UploadHandlerData handlerData) : base(selectedFile)
        {
            HandlerData = handlerData;
        }

        public UploadHandlerData HandlerData { get; private set; }
    }

    public class FileUploadFailedEventArgs : FileUploadedEventArgs
    {
        public FileUploadFailedEventArgs(SelectedFile selectedFile, UploadHandlerData handlerData, string errorMessage)
            : base(selectedFile, handlerData)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage { get; private set; }
    }

    public class FileUploadStartingEventArgs : FileEventArgs
    {
        public FileUploadStartingEventArgs(SelectedFile selectedFile) : base(selectedFile)
        {
        }
    }

    public class FilesSelectedEventArgs : RoutedEventArgs
    {
        public FilesSelectedEventArgs(IList<SelectedFile> selectedFiles)
        {
            SelectedFiles = selectedFiles;
        }

        public IList<SelectedFile> SelectedFiles { get; private set; }
    }

    public class UploadStartedEventArgs : RoutedEventArgs
    {
    }

    public delegate void FileEventHandler(object sender, FileEventArgs e);
    public delegate void FileUploadedEventHandler(object sender, FileUploadedEventArgs e);
    public delegate void FileUploadFailedEventHandler(object sender, FileUploadFailedEventArgs e);
    public delegate void FileUploadStartingEventHandler(object sender, FileUploadStartingEventArgs e);
    public delegate void FilesSelectedEventHandler(object sender, FilesSelectedEventArgs e);
    public delegate void UploadStartedEventHandler(object sender, UploadStartedEventArgs e);

    public class RadUpload : Control
    {
        private readonly Dictionary<string, string> m_additionalPostFields = new Dictionary<string, string>();
        private readonly ObservableCollection<SelectedFile> m_items = new ObservableCollection<SelectedFile>();

        public string Filter { get; set; }
        public int FilterIndex { get; set; }
        public bool IsAutomaticUpload { get; set; }
        public bool IsMultiselect { get; set; }
        public bool IsPauseEnabled { get; set; }
        public bool IsDeleteEnabled { get; set; }
        public bool IsDropFilterEnabled { get; set; }
        public bool IsAppendFilesEnabled { get; set; }
        public bool OverwriteExistingFiles { get; set; }
        public int MaxFileCount { get; set; }
        public long MaxFileSize { get; set; }
        public long MaxUploadSize { get; set; }
        public int BufferSize { get; set; }
        public string UploadServiceUrl { get; set; }
        public string TargetFolder { get; set; }

        public Dictionary<string, string> AdditionalPostFields
        {
            get { return m_additionalPostFields; }
        }

        public ObservableCollection<SelectedFile> Items
        {
            get { return m_items; }
        }

        /// <summary>Opens the file chooser: no user chooses here, so no file is selected.</summary>
        public void ShowFileDialog()
        {
        }

        /// <summary>
        /// Nothing in this stub raises any of these events or posts anything to UploadServiceUrl.
        /// The real control raises them as files are chosen and uploaded, for example
        /// FilesSelected, FileUploadStarting, FileUploaded or FileUploadFailed, and UploadFinished.
        /// </summary>
        public event RoutedEventHandler FileCountExceeded;
        public event FilesSelectedEventHandler FilesSelected;
        public event FileEventHandler FileTooLarge;
        public event FileUploadedEventHandler FileUploaded;
        public event FileUploadFailedEventHandler FileUploadFailed;
        public event FileUploadStartingEventHandler FileUploadStarting;
        public event EventHandler ProgressChanged;
        public event EventHandler UploadCanceled;
        public event EventHandler UploadFinished;
        public event EventHandler UploadPaused;
        public event EventHandler UploadResumed;
        public event RoutedEventHandler UploadSizeExceeded;
        public event UploadStartedEventHandler UploadStarted;
    }
}
