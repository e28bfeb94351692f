using System.Windows;
using System.Windows.Controls;

namespace Galdevia.SBCC.Wallboard.Controls.DragDockPanels
{
    /// <summary>A text box that shows Watermark (through WatermarkTemplate) while it is empty.</summary>
    public class WatermarkedTextBox : TextBox
    {
        public object Watermark { get; set; }
        public DataTemplate WatermarkTemplate { get; set; }

        /// <summary>Releases the watermark (the box's owner is closing).</summary>
        public void Close()
        {
            Watermark = null;
            WatermarkTemplate = null;
        }

        /// <summary>Whether the watermark shows (the box is empty).</summary>
        public bool IsWatermarked
        {
            get { return string.IsNullOrEmpty(Text); }
        }
    }
}
