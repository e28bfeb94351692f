/*
 * Receives wallboard logo and background image uploads through the upload handler base class and
 * stores them in an Images folder beside this handler. ProcessStream checks and creates the target
 * folder on the first request of a file, lets the base class write the data, and after the final
 * request removes earlier images of the same kind for the same wallboard. GetFilePath fixes the
 * stored file name on its first call and reuses it, and GetAssociatedData returns that file's URL
 * to the client. The name prefix set in GetFilePath is the state that links the final cleanup to
 * the file just saved.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Web.Services;
using Telerik.Windows;
using Galdevia.SBCC.WebClient.BusinessLogic;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Handles the upload of wallboard images.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ImageUpload : RadUploadHandler
    {
        /// <summary>
        /// Stored name, for example Logo_7_&lt;guid&gt;.png; set on the first GetFilePath call and
        /// reused after that.
        /// </summary>
        private string m_filename;
        /// <summary>
        /// Lower-case name up to the GUID, for example logo_7_; files starting with it are the
        /// earlier uploads that ProcessStream removes.
        /// </summary>
        private string m_filenamePrefix;

        public ImageUpload()
        {
            // Each upload gets a new GUID name, and older images are removed by prefix rather than
            // overwritten.
            OverwriteExistingFiles = false;
        }

        /// <summary>
        /// Return the file path for a filename.
        /// </summary>
        /// <param name="fileName">The original file name.</param>
        /// <returns>The returned file path should contain the extension of the file.</returns>
        public override string GetFilePath(string fileName)
        {
            // Computed once per handler instance; later calls return the same path.
            if (m_filename == null)
            {
                if (Request.Form["UploadImageType"] != null &&
                    Request.Form["WallboardID"] != null)
                {
                    // Fail if invalid extension
                    string extension = Path.GetExtension(fileName);
                    
                    // Path.GetExtension gives null only for a null name and an empty string for a
                    // name with no extension, which then fails the list below.
                    if (extension != null)
                    {
                        extension = extension.ToLower();
                        // Case-insensitive check against .png, .jpg and .jpeg; the lower-cased
                        // extension also ends the stored name.
                        if (extension.Equals(".png") ||
                            extension.Equals(".jpg") ||
                            extension.Equals(".jpeg"))
                        {
                            // Extract user-defined parameters
                            WallboardImageUploadDefinitions.ImageType imageType =
                                (WallboardImageUploadDefinitions.ImageType)int.Parse(Request.Form[
                                "UploadImageType"
                                ]);

                            // int.Parse throws FormatException for a non-numeric form value, as
                            // does the image type parse above.
                            int wallboardId = int.Parse(
                                Request.Form["WallboardID"]);

                            // Generate file name using unique filename for session
                            switch (imageType)
                            {
                                case WallboardImageUploadDefinitions.ImageType.Logo:
                                    m_filename = "Logo";
                                    break;
                                case WallboardImageUploadDefinitions.ImageType.Background:
                                    m_filename = "Background";
                                    break;
                                default:
                                    throw new ApplicationException(
                                        "Invalid image type specified for upload"
                                        );
                            }

                            m_filename += "_";
                            m_filename += wallboardId.ToString();
                            m_filename += "_";

                            // Taken before the GUID and extension are added, so it matches every
                            // earlier upload of this image type for this wallboard but not the
                            // other type: logo_7_ never matches Background_7_ files.
                            m_filenamePrefix = m_filename.ToLower();

                            m_filename += Guid.NewGuid().ToString();
                            m_filename += extension;

                            // Return file system path
                            return base.GetFilePath(m_filename);
                        }
                        else
                        {
                            throw new ApplicationException("Invalid image file type specified for upload");
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Invalid image file specified for upload");
                    }
                }
                else
                {
                    throw new ApplicationException("Invalid image parameters specified for upload");
                }
            }
            else
            {
                // Return file system path
                return base.GetFilePath(m_filename);
            }
        }

        public override Dictionary<string, object> GetAssociatedData()
        {
            if (!String.IsNullOrEmpty(TargetFolder) &&
                !String.IsNullOrEmpty(m_filename) &&
                String.IsNullOrEmpty(TargetPhysicalFolder))
            {
                Dictionary<string, object> associateddata = new Dictionary<string, object>();

                // Get URI of uploaded item
                string uriString = Request.Url.ToString();
                uriString = uriString.ToLower();
                string uploadedImage = uriString.Replace("imageupload.ashx", TargetFolder + "/" + m_filename);

                associateddata.Add("UploadedImageURL", uploadedImage);

                return associateddata;
            }
            else
            {
                throw new ApplicationException("Invalid target folder specified for upload");
            }
        }

        public override void ProcessStream()
        {
            // On a file's first request the target must be a virtual folder starting with Images,
            // in any case, and must resolve inside the handler's own directory; it is created if
            // missing. Any other target throws before the base class reads the stream.
            if (IsNewFileRequest())
            {
                if (TargetFolder.ToUpper().StartsWith("Images".ToUpper()) && String.IsNullOrEmpty(this.TargetPhysicalFolder))
                {
                    // Get URI of .ASHX
                    string uploadPath = Context.Server.MapPath(Request.Path);
                    uploadPath = Path.GetDirectoryName(uploadPath);

                    if (uploadPath != null)
                    {
                        // GetFullPath resolves .. segments, so a folder such as Images/../../x
                        // ends up outside and fails the check.
                        string destinationPath = Path.GetFullPath(Path.Combine(uploadPath, TargetFolder));

                        if (IsWithinFolder(uploadPath, destinationPath))
                        {
                            if (!(Directory.Exists(destinationPath)))
                            {
                                Directory.CreateDirectory(destinationPath);
                            }
                        }
                        else
                        {
                            throw new ApplicationException("Invalid target folder relative specified for upload");
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Invalid base folder for upload");
                    }
                }
                else
                {
                    throw new ApplicationException("Invalid target folder segment specified for upload");
                }
            }

            // The base class writes the data; the cleanup below runs after it, so the new file
            // already exists when old ones are removed.
            base.ProcessStream();

            // Cleanup runs only on the final request, and only if GetFilePath set the prefix on
            // this instance.
            if (IsFinalUploadRequest() &&
                !String.IsNullOrEmpty(m_filenamePrefix))
            {
                // Only delete if new file uploaded
                if (TargetFolder.ToUpper().StartsWith("Images".ToUpper()) && String.IsNullOrEmpty(this.TargetPhysicalFolder))
                {
                    // Get URI of .ASHX
                    string uploadPath = Context.Server.MapPath(Request.Path);
                    uploadPath = Path.GetDirectoryName(uploadPath);

                    if (uploadPath != null)
                    {
                        string destinationPath = Path.GetFullPath(Path.Combine(uploadPath, TargetFolder));

                        // If the folder resolves outside the handler directory, cleanup is skipped
                        // without an error.
                        if (IsWithinFolder(uploadPath, destinationPath))
                        {
                            // Delete all files with the matching prefix
                            foreach (string file in Directory.EnumerateFiles(destinationPath))
                            {
                                string filename = Path.GetFileName(file);

                                if (filename != null)
                                {
                                    // Removes files with the same lower-cased prefix except the
                                    // one just stored; the exact-case comparison matches because
                                    // the stored file was named from m_filename.
                                    if (filename.ToLower().StartsWith(m_filenamePrefix) &&
                                        !filename.Equals(m_filename))
                                    {
                                        File.Delete(file);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Invalid base folder for upload");
                    }
                }
                else
                {
                    throw new ApplicationException("Invalid target folder segment specified for upload");
                }
            }
        }

        /// <summary>
        /// Normalizes both paths, trims trailing separators and appends exactly one, then does a
        /// case-insensitive prefix test. The added separator stops a sibling such as C:\site\wbX
        /// from matching the base C:\site\wb. C:\site\wb\Images matches, and the base itself also
        /// counts as within.
        /// </summary>
        private static bool IsWithinFolder(string basePath, string path)
        {
            char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            string fullBase = Path.GetFullPath(basePath).TrimEnd(separators) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path).TrimEnd(separators) + Path.DirectorySeparatorChar;

            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }
    }
}
