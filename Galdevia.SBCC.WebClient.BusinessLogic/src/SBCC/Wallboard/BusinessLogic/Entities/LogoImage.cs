using System.Windows;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    /// <summary>
    /// Logo image
    /// </summary>
    public class LogoImage
    {
        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>The URL.</value>
        public string ImageURL { get; set; }

        /// <summary>
        /// Gets or sets the name of the image.
        /// </summary>
        /// <value>The name of the image.</value>
        public string ImageName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="LogoImage"/> should be resized.
        /// </summary>
        /// <value><c>true</c> if should be resized; otherwise, <c>false</c>.</value>
        public bool Resize { get; set; }

        /// <summary>
        /// Gets or sets the stretch mode.
        /// </summary>
        /// <value>The stretch mode.</value>
        public System.Windows.Media.Stretch StretchMode { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogoImage"/> class.
        /// </summary>
        public LogoImage()
        {
        }
    }
}
