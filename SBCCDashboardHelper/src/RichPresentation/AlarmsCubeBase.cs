using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Galdevia.SBCC.WebClient.RichPresentation
{
    /// <summary>
    /// The alarm grid on the alarms cube's base face: Rows (agents) by Columns (queues) cells, each
    /// filled with its colour from CellColouring (one list per row), exported as an image by
    /// RenderedImageExporter. WPF: compiles against the reference assemblies, does not run on Mono.
    /// </summary>
    public class AlarmsCubeBase : UserControl
    {
        private const double CellSize = 20;

        public int Rows { get; set; }
        public int Columns { get; set; }

        private List<List<Color>> m_cellColouring;

        /// <summary>
        /// Setting the colours lays the grid out at Rows x Columns cells, ready to be rendered.
        /// </summary>
        public List<List<Color>> CellColouring
        {
            get { return m_cellColouring; }
            set
            {
                m_cellColouring = value;
                Canvas grid = new Canvas { Width = Columns * CellSize, Height = Rows * CellSize, Background = Brushes.White };
                for (int row = 0; row < Rows && row < value.Count; row++)
                {
                    for (int column = 0; column < Columns && column < value[row].Count; column++)
                    {
                        Rectangle cell = new Rectangle { Width = CellSize, Height = CellSize, Fill = new SolidColorBrush(value[row][column]), Stroke = Brushes.Gray };
                        Canvas.SetLeft(cell, column * CellSize);
                        Canvas.SetTop(cell, row * CellSize);
                        grid.Children.Add(cell);
                    }
                }
                Content = grid;
                Width = grid.Width;
                Height = grid.Height;
                Size size = new Size(Width, Height);
                Measure(size);
                Arrange(new Rect(size));
                UpdateLayout();
            }
        }
    }
}
