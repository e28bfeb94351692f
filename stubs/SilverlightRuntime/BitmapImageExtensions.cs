// Stand-in for Silverlight's BitmapImage.SetSource(Stream) (System.Windows.Media.Imaging): loads the image from
// the stream into a WPF BitmapImage.
using System.IO;

namespace System.Windows.Media.Imaging
{
    public static class BitmapImageExtensions
    {
        public static void SetSource(this BitmapImage image, Stream streamSource)
        {
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = streamSource;
            image.EndInit();
        }
    }
}
