/*
 * Holds the shared names and limits for image uploads: the handler name, the folder, the request
 * parameter names, the name of the returned URL value, the file name parts, and the largest file
 * size allowed.
 */
using System.Windows;
using System.Windows.Markup;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class WallboardImageUploadDefinitions
    {
        #region Public Constants
        public const string HANDLER_NAME = "imageupload.ashx";

        public const string FOLDER_NAME = "Images";

        public const string PARAMETER_UploadImageType = "UploadImageType";

        public const string PARAMETER_WallboardID = "WallboardID";
        public const string RETURN_UploadedImageURL = "UploadedImageURL";

        public const string FILENAME_CompanyLogo = "Logo";
        public const string FILENAME_Background = "Background";
        public const string FILENAME_Seperator = "_";

        /// <summary>
        /// 2097152 is 2 × 1024 × 1024, so files are limited to 2 MiB.
        /// </summary>
        public const int FILE_MAX_SIZE_BYTES = 2097152;

        /// <summary>
        /// CompanyLogo and its alias Logo both have the value 0, and Background has the value 1.
        /// </summary>
        public enum ImageType{
            CompanyLogo,
            Background,
            // the name the upload handler uses (its file name is FILENAME_CompanyLogo, "Logo")
            Logo = CompanyLogo
        }
        #endregion
    }
}
