/*
 * Tiles one image across the control by filling xRepeaterPanel with rectangles that all paint with
 * one shared ImageBrush. Callers set ImageSource and ImageSize, then call Update, which empties
 * the panel and forces a new arrange pass; ArrangeOverride then adds enough tiles to cover the
 * arranged area.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Galdevia.SBCC.Wallboard.BusinessLogic;

namespace Galdevia.SBCC.Wallboard.Controls
{
    public partial class ImageRepeater : UserControl
    {
        /// <summary>
        /// Tile size, used both for each rectangle and to divide the arranged size into a tile
        /// count.
        /// </summary>
        private Size m_imageSize;
        private readonly ImageBrush m_brushToTile = new ImageBrush();

        public ImageRepeater()
        {
            InitializeComponent();
        }

        public ImageSource ImageSource
        {
            get
            {
                return m_brushToTile.ImageSource;
            }
            set
            {
                m_brushToTile.ImageSource = value;
            }
        }

        public Size ImageSize
        {
            get
            {
                return m_imageSize;
            }
            set
            {
                m_imageSize = value;
            }
        }

        public void Update()
        {
            xRepeaterPanel.Children.Clear();

            InvalidateArrange();
        }

        public void Close()
        {
            xRepeaterPanel.Children.Clear();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // extend the visible area by the image size
            Margin = new Thickness(0, 0, -m_imageSize.Width, -m_imageSize.Height);

            // calculate the items that will fit in the panel
            int itemsCount = (int)(System.Math.Ceiling(finalSize.Width / m_imageSize.Width));
            // Columns times rows, each rounded up so partial tiles count: a 250x100 area with
            // 100x50 tiles gives 3 * 2 = 6.
            itemsCount *= (int)(System.Math.Ceiling(finalSize.Height / m_imageSize.Height));

            // Stretch.None keeps the image at its natural size inside each tile.
            m_brushToTile.Stretch = Stretch.None;

            // Starts at the current child count, so only missing tiles are added; extra tiles stay
            // until Update or Close clears the panel.
            for (int index = xRepeaterPanel.Children.Count(); index < itemsCount; index++)
            {
                var xRectangle = new Rectangle
                    {
                        Name = VisualControlTreeUtility.GetRandomName<Rectangle>(),
                        Width = m_imageSize.Width,
                        Height = m_imageSize.Height,
                        Fill = m_brushToTile,
                    };

                xRepeaterPanel.Children.Add(xRectangle);
            }

            return base.ArrangeOverride(finalSize);
        }
    }
}
