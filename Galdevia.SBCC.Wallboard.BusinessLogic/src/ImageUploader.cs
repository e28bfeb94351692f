/*
 * Configures a RadUpload control for a single image upload to a wallboard's upload handler and
 * reports the outcome through the UploadCompleted event. Upload validates its inputs, rewires the
 * control's events to this instance, sets file limits and post fields, then opens the file dialog.
 * The control uploads from there, and the file-level handlers raise UploadCompleted with the
 * success flag, file name and returned URL. Failures also show a localized alert window. Close
 * detaches the handlers once the caller is done with the control.
 */
using System;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public class ImageUploader
    {
        /// <summary>
        /// Used when the caller passes a null or empty handler URL.
        /// </summary>
        private const string DEFAULT_LOCAL_URL = "http://localhost/CCRWebClient/Wallboard/ImageUpload.ashx";

        public static string WallboardName { get; set; }

        public void Upload(RadUpload uploader,
                           WallboardImageUploadDefinitions.ImageType type,
                           string uploadHandlerURL,
                           int wallboardID)
        {
            if (uploader == null)
            {
                throw (new ArgumentNullException("uploader", "Uploader control was null"));
            }

            // Zero and negative IDs are rejected; the ID is posted to the handler as the
            // WallboardID field.
            if (wallboardID <= 0)
            {
                throw (new ArgumentException("Wallboard ID must be greater than zero", "wallboardID"));
            }

            if (string.IsNullOrEmpty(uploadHandlerURL))
            {
                uploadHandlerURL = DEFAULT_LOCAL_URL;
            }

            // Each handler is removed before it is added, so calling Upload repeatedly on the same
            // control from this instance leaves one subscription per handler instead of stacking
            // them.
            uploader.FileCountExceeded -= RadUpload_FileCountExceeded;
            uploader.FilesSelected -= RadUpload_FilesSelected;
            uploader.FileTooLarge -= RadUpload_FileTooLarge;
            uploader.FileUploaded -= RadUpload_FileUploaded;
            uploader.FileUploadFailed -= RadUpload_FileUploadFailed;
            uploader.FileUploadStarting -= RadUpload_FileUploadStarting;
            uploader.ProgressChanged -= RadUpload_ProgressChanged;
            uploader.UploadCanceled -= RadUpload_UploadCanceled;
            uploader.UploadFinished -= RadUpload_UploadFinished;
            uploader.UploadPaused -= RadUpload_UploadPaused;
            uploader.UploadResumed -= RadUpload_UploadResumed;
            uploader.UploadSizeExceeded -= RadUpload_UploadSizeExceeded;
            uploader.UploadStarted -= RadUpload_UploadStarted;

            uploader.FileCountExceeded += RadUpload_FileCountExceeded;
            uploader.FilesSelected += RadUpload_FilesSelected;
            uploader.FileTooLarge += RadUpload_FileTooLarge;
            uploader.FileUploaded += RadUpload_FileUploaded;
            uploader.FileUploadFailed += RadUpload_FileUploadFailed;
            uploader.FileUploadStarting += RadUpload_FileUploadStarting;
            uploader.ProgressChanged += RadUpload_ProgressChanged;
            uploader.UploadCanceled += RadUpload_UploadCanceled;
            uploader.UploadFinished += RadUpload_UploadFinished;
            uploader.UploadPaused += RadUpload_UploadPaused;
            uploader.UploadResumed += RadUpload_UploadResumed;
            uploader.UploadSizeExceeded += RadUpload_UploadSizeExceeded;
            uploader.UploadStarted += RadUpload_UploadStarted;

            // Only .jpg, .jpeg and .png files are offered, and with IsAutomaticUpload set,
            // choosing a file starts the upload without a further call.
            uploader.Filter = "Image Files (*.jpg;*.jpeg;*.png)|*.jpg;*.jpeg;*.png";
            uploader.FilterIndex = 0;
            uploader.IsAutomaticUpload = true;
            // Single-file mode: at most one file, no multiselect, and no appending to an earlier
            // selection; files already in the Images target folder are not overwritten.
            uploader.MaxFileCount = 1;
            uploader.IsMultiselect = false;
            uploader.UploadServiceUrl = uploadHandlerURL;
            uploader.TargetFolder = "Images";
            uploader.OverwriteExistingFiles = false;
            uploader.MaxFileSize = 2097152; // 2 MB
            // The total-size limit and the buffer size equal the per-file limit, so a file of the
            // maximum 2,097,152 bytes fits in one buffer.
            uploader.MaxUploadSize = 2097152;
            uploader.BufferSize = 2097152;
            uploader.IsPauseEnabled = false;
            uploader.IsDeleteEnabled = false;
            uploader.IsDropFilterEnabled = true;
            uploader.IsAppendFilesEnabled = false;

            // Cleared first so that fields from an earlier Upload call are not carried over.
            uploader.AdditionalPostFields.Clear();
            // The image type is posted as the number behind its enum member, not as its name; the
            // wallboard ID is posted as text in the same way.
            uploader.AdditionalPostFields.Add("UploadImageType", ((int)type).ToString());
            uploader.AdditionalPostFields.Add("WallboardID", wallboardID.ToString());

            uploader.ShowFileDialog();

            // An empty item list after the dialog means no file was picked, so a failed completion
            // with an empty file name and URL is raised here; otherwise the upload handlers raise
            // it later.
            if (0 == uploader.Items.Count)
            {
                CompletedEventArgs args = new CompletedEventArgs(false, string.Empty, string.Empty);
                RaiseUploadCompletedEvent(args);
            }
        }

        /// <summary>
        /// Detaches every handler that Upload attached; until then the control keeps a reference to
        /// this instance through its instance handlers.
        /// </summary>
        public void Close(RadUpload uploader)
        {
            uploader.FileCountExceeded -= RadUpload_FileCountExceeded;
            uploader.FilesSelected -= RadUpload_FilesSelected;
            uploader.FileTooLarge -= RadUpload_FileTooLarge;
            uploader.FileUploaded -= RadUpload_FileUploaded;
            uploader.FileUploadFailed -= RadUpload_FileUploadFailed;
            uploader.FileUploadStarting -= RadUpload_FileUploadStarting;
            uploader.ProgressChanged -= RadUpload_ProgressChanged;
            uploader.UploadCanceled -= RadUpload_UploadCanceled;
            uploader.UploadFinished -= RadUpload_UploadFinished;
            uploader.UploadPaused -= RadUpload_UploadPaused;
            uploader.UploadResumed -= RadUpload_UploadResumed;
            uploader.UploadSizeExceeded -= RadUpload_UploadSizeExceeded;
            uploader.UploadStarted -= RadUpload_UploadStarted;
        }

        public event CompletedEventHandler UploadCompleted;

        private static void RadUpload_FileCountExceeded(object sender, RoutedEventArgs e)
        {
        }

        private static void RadUpload_FilesSelected(object sender, FilesSelectedEventArgs e)
        {
        }

        /// <summary>
        /// Raised when the chosen file exceeds MaxFileSize. The alert states the limit in KB, so
        /// 2097152 / 1024 gives "2048 KB."; if the sender is not a RadUpload, a generic message is
        /// shown instead. A failed completion follows either way.
        /// </summary>
        private void RadUpload_FileTooLarge(object sender, FileEventArgs e)
        {
            var uploader = sender as RadUpload;
            if (null != uploader)
            {
                ShowAlertWindow(LocalizationHelper.GetStringResource("WALLBOARD_ERROR_4") + " " + (uploader.MaxFileSize / 1024).ToString("F0") + " KB.");
            }
            else
            {
                ShowAlertWindow(LocalizationHelper.GetStringResource("WALLBOARD_ERROR_5"));                    
            }
            
            var args = new CompletedEventArgs(false, e.SelectedFile.Name, string.Empty);
            RaiseUploadCompletedEvent(args);
        }

        /// <summary>
        /// Success needs both the handler's IsSuccess flag and an UploadedImageURL entry in its
        /// custom data; that entry becomes the event's URL, or null if it is not a string.
        /// </summary>
        private void RadUpload_FileUploaded(object sender, FileUploadedEventArgs e)
        {
            if (e.HandlerData.IsSuccess && e.HandlerData.CustomData.ContainsKey("UploadedImageURL"))
            {
                var args = new CompletedEventArgs(true, e.SelectedFile.Name, e.HandlerData.CustomData["UploadedImageURL"] as string);
                RaiseUploadCompletedEvent(args);
            }
            else
            {
                // On this failure path the alert is shown and a failed UploadCompleted event is
                // raised.
                ShowAlertWindow(LocalizationHelper.GetStringResource("WALLBOARD_ERROR_7") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " " + e.HandlerData.Message);
                var args = new CompletedEventArgs(false, e.SelectedFile.Name, string.Empty);
                RaiseUploadCompletedEvent(args);
            }
        }

        private void RadUpload_FileUploadFailed(object sender, FileUploadFailedEventArgs e)
        {
            // The alert joins the control's error text and the handler's message, separated by a
            // comma.
            ShowAlertWindow(LocalizationHelper.GetStringResource("WALLBOARD_ERROR_6") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " " + e.ErrorMessage + ", " + e.HandlerData.Message);
            var args = new CompletedEventArgs(false, e.SelectedFile.Name, string.Empty);
            RaiseUploadCompletedEvent(args);
        }

        private static void RadUpload_FileUploadStarting(object sender, FileUploadStartingEventArgs e)
        {
        }

        private static void RadUpload_ProgressChanged(object sender, EventArgs e)
        {
        }

        private static void RadUpload_UploadCanceled(object sender, EventArgs e)
        {
        }

        private static void RadUpload_UploadFinished(object sender, EventArgs e)
        {
        }

        private static void RadUpload_UploadPaused(object sender, EventArgs e)
        {
        }

        private static void RadUpload_UploadResumed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the same alert as for a too-large file, but the completion carries an empty file
        /// name because these event args name no file.
        /// </summary>
        private void RadUpload_UploadSizeExceeded(object sender, RoutedEventArgs e)
        {
            var uploader = sender as RadUpload;
            if (null != uploader)
            {
                ShowAlertWindow(LocalizationHelper.GetStringResource("WALLBOARD_ERROR_4") + " " + (uploader.MaxFileSize / 1024).ToString("F0") + " KB.");
            }
            else
            {
                ShowAlertWindow(LocalizationHelper.GetStringResource("WALLBOARD_ERROR_5"));                    
            }

            var args = new CompletedEventArgs(false, string.Empty, string.Empty);
            RaiseUploadCompletedEvent(args);
        }

        private static void RadUpload_UploadStarted(object sender, UploadStartedEventArgs e)
        {
        }

        private void RaiseUploadCompletedEvent(CompletedEventArgs e)
        {
            // Skipped when nothing has subscribed to UploadCompleted.
            if (null != UploadCompleted)
            {
                UploadCompleted(this, e);
            }
        }

        /// <summary>
        /// Puts the text in a wrapping TextBlock 400 pixels wide, so long server messages break
        /// into lines inside the alert; the header and the OK caption come from localized
        /// resources.
        /// </summary>
        private static void ShowAlertWindow(string messageText)
        {
            var dialogParameters = new DialogParameters();
            dialogParameters.Header = LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_8");
            dialogParameters.Content = new TextBlock {Text = messageText, TextWrapping = TextWrapping.Wrap, Width = 400.0};
            dialogParameters.OkButtonContent = LocalizationHelper.GetStringResource("OK");
            RadWindow.Alert(dialogParameters);
        }

        public delegate void CompletedEventHandler(object sender, CompletedEventArgs e);

        /// <summary>
        /// Immutable result of one upload attempt. Failed attempts carry an empty URL, and they
        /// carry a file name only when the failing event names a file.
        /// </summary>
        public class CompletedEventArgs : EventArgs
        {
            private readonly bool m_success;
            private readonly string m_filename;
            private readonly string m_URL;

            public CompletedEventArgs(bool success, string filename, string url)
            {
                m_success = success;
                m_filename = filename;
                m_URL = url;
            }

            public bool Success { get { return m_success; } }
            public string Filename { get { return m_filename; } }
            public string URL { get { return m_URL; } }

        }
    }
}
