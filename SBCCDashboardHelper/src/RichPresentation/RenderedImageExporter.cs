using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Galdevia.SBCC.WebClient.RichPresentation
{
    /// <summary>
    /// Writes a laid-out WPF element to a PNG file. WPF: this compiles against the .NET Framework
    /// reference assemblies and does not run on Mono, which has no WPF.
    /// </summary>
    public static class RenderedImageExporter
    {
        private const double DotsPerInch = 96;

        /// <summary>
        /// Renders the element at its own size into a new, uniquely named PNG file in the folder and
        /// returns the file's full path.
        /// </summary>
        public static string EncodeToPNGImage(FrameworkElement element, string outputFolderPath)
        {
            int width = (int)Math.Ceiling(element.ActualWidth > 0 ? element.ActualWidth : element.Width);
            int height = (int)Math.Ceiling(element.ActualHeight > 0 ? element.ActualHeight : element.Height);

            RenderTargetBitmap bitmap = new RenderTargetBitmap(width, height, DotsPerInch, DotsPerInch, PixelFormats.Pbgra32);
            bitmap.Render(element);

            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));

            Directory.CreateDirectory(outputFolderPath);
            string fileName = Path.Combine(outputFolderPath, Guid.NewGuid().ToString("N") + ".png");
            using (FileStream stream = File.Create(fileName))
            {
                encoder.Save(stream);
            }
            return fileName;
        }
    }
}
