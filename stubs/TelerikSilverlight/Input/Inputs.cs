// Stand-in for Telerik RadControls for Silverlight (Telerik.Windows.Controls.Input): RadComboBox, RadSlider and
// RadColorPicker. Plain controls over WPF's: the selected colour raises SelectedColorChanged; nothing is drawn.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadComboBox : ComboBox
    {
        public RadComboBox()
        {
            base.SelectionChanged += (sender, e) =>
            {
                SelectionChangedEventHandler handler = SelectionChanged;
                if (handler != null)
                {
                    handler(this, new SelectionChangedEventArgs(e.RemovedItems, e.AddedItems));
                }
            };
        }

        public new event SelectionChangedEventHandler SelectionChanged;
    }

    public class RadSlider : Slider
    {
    }

    public class RadColorPicker : Control
    {
        private Color m_selectedColor;

        public Color SelectedColor
        {
            get { return m_selectedColor; }
            set
            {
                if (m_selectedColor != value)
                {
                    m_selectedColor = value;
                    EventHandler handler = SelectedColorChanged;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
        }

        public IEnumerable StandardPaletteItemsSource { get; set; }
        public string StandardPaletteHeaderText { get; set; }
        public string MainPaletteHeaderText { get; set; }
        public Visibility NoColorVisibility { get; set; }

        public event EventHandler SelectedColorChanged;
    }
}

namespace Telerik.Windows.Controls.ColorPicker
{
    /// <summary>The colour picker's own namespace (its palettes).</summary>
    public static class ColorPickerAssembly
    {
    }
}

namespace Telerik.Windows.Input
{
    /// <summary>The input namespace of the controls (mouse and keyboard helpers).</summary>
    public static class InputAssembly
    {
    }
}
