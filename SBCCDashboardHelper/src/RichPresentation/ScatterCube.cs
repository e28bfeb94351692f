using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Galdevia.SBCC.WebClient.RichPresentation
{
    /// <summary>
    /// Three statistics plotted against each other in a cube: each point is a small box placed by
    /// its values scaled to the largest value on each axis, the axes are labelled with their name
    /// and largest value, and a surface plot joins the points into a surface. A value is shown as a
    /// percentage, a time span (seconds) or a floating point number (FloatingValueFormatter) as the
    /// axis flags say, otherwise as a whole number.
    /// WPF: compiles against the reference assemblies, does not run on Mono.
    /// </summary>
    public class ScatterCube : CubeScene
    {
        private static readonly Vector3D PointSize = new Vector3D(0.02, 0.02, 0.02);

        public List<Point3D> Points { get; set; }
        public bool SurfacePlot { get; set; }
        public string AxisXLabel { get; set; }
        public string AxisYLabel { get; set; }
        public string AxisZLabel { get; set; }
        public bool AxisXFloatingPoint { get; set; }
        public bool AxisYFloatingPoint { get; set; }
        public bool AxisZFloatingPoint { get; set; }
        public bool AxisXPercentage { get; set; }
        public bool AxisYPercentage { get; set; }
        public bool AxisZPercentage { get; set; }
        public bool AxisXTimespan { get; set; }
        public bool AxisYTimespan { get; set; }
        public bool AxisZTimespan { get; set; }
        public string FloatingValueFormatter { get; set; }

        protected override void BuildScene()
        {
            List<Point3D> points = Points ?? new List<Point3D>();
            double maxX = Max(points.Select(p => p.X)), maxY = Max(points.Select(p => p.Y)), maxZ = Max(points.Select(p => p.Z));

            // The three axes and their labels
            Models.Children.Add(Box(new Point3D(0.5, 0, 0), new Vector3D(0.5, 0.005, 0.005), Brushes.DarkRed));
            Models.Children.Add(Box(new Point3D(0, 0.5, 0), new Vector3D(0.005, 0.5, 0.005), Brushes.DarkGreen));
            Models.Children.Add(Box(new Point3D(0, 0, 0.5), new Vector3D(0.005, 0.005, 0.5), Brushes.DarkBlue));
            string labelX = AxisLabel(AxisXLabel, maxX, AxisXFloatingPoint, AxisXPercentage, AxisXTimespan);
            string labelY = AxisLabel(AxisYLabel, maxY, AxisYFloatingPoint, AxisYPercentage, AxisYTimespan);
            string labelZ = AxisLabel(AxisZLabel, maxZ, AxisZFloatingPoint, AxisZPercentage, AxisZTimespan);
            Models.Children.Add(Face(new Point3D(0.5, -0.02, 0.05), new Point3D(1.1, -0.02, 0.05), new Point3D(1.1, -0.02, -0.05), new Point3D(0.5, -0.02, -0.05), TextBrush(labelX, 10)));
            Models.Children.Add(Face(new Point3D(-0.05, 1.05, 0), new Point3D(0.55, 1.05, 0), new Point3D(0.55, 1.15, 0), new Point3D(-0.05, 1.15, 0), TextBrush(labelY, 10)));
            Models.Children.Add(Face(new Point3D(-0.05, -0.02, 1.1), new Point3D(0.05, -0.02, 1.1), new Point3D(0.05, -0.02, 0.5), new Point3D(-0.05, -0.02, 0.5), TextBrush(labelZ, 10)));

            List<Point3D> scaled = points.Select(p => new Point3D(p.X / maxX, p.Y / maxY, p.Z / maxZ)).ToList();
            foreach (Point3D point in scaled)
            {
                Models.Children.Add(Box(point, PointSize, Brushes.OrangeRed));
            }

            if (SurfacePlot && scaled.Count >= 3)
            {
                // Triangles fanned over the points in order of X then Z.
                List<Point3D> ordered = scaled.OrderBy(p => p.X).ThenBy(p => p.Z).ToList();
                MeshGeometry3D mesh = new MeshGeometry3D { Positions = new Point3DCollection(ordered) };
                for (int i = 1; i + 1 < ordered.Count; i++)
                {
                    mesh.TriangleIndices.Add(0); mesh.TriangleIndices.Add(i); mesh.TriangleIndices.Add(i + 1);
                }
                Material material = new DiffuseMaterial(new SolidColorBrush(Color.FromArgb(0x90, 0x40, 0x80, 0xFF)));
                Models.Children.Add(new GeometryModel3D(mesh, material) { BackMaterial = material });
            }
        }

        private static double Max(IEnumerable<double> values)
        {
            double max = values.DefaultIfEmpty(0).Max();
            return max > 0 ? max : 1;
        }

        private string AxisLabel(string name, double max, bool floatingPoint, bool percentage, bool timespan)
        {
            string value;
            if (percentage) value = max.ToString("0.#", CultureInfo.CurrentCulture) + "%";
            else if (timespan) value = TimeSpan.FromSeconds(max).ToString();
            else if (floatingPoint) value = max.ToString(string.IsNullOrEmpty(FloatingValueFormatter) ? "0.00" : FloatingValueFormatter, CultureInfo.CurrentCulture);
            else value = Math.Round(max).ToString(CultureInfo.CurrentCulture);
            return (name ?? string.Empty) + " (" + value + ")";
        }
    }
}
