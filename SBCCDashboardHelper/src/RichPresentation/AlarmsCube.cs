using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Galdevia.SBCC.WebClient.RichPresentation
{
    /// <summary>
    /// The alarms cube of the real-time dashboard: the base face shows the alarm grid image with a
    /// label for each of its rows (agents) and columns (queues), the left and right faces show the
    /// two side graphs, and the three outer faces show the outside image, half transparent.
    /// WPF: compiles against the reference assemblies, does not run on Mono.
    /// </summary>
    public class AlarmsCube : CubeScene
    {
        private const double LabelWidth = 0.3;

        public List<string> BaseLabelRows { get; set; }
        public List<string> BaseLabelColumns { get; set; }
        public string BaseImageUrl { get; set; }
        public string LeftSideImageUrl { get; set; }
        public string RightSideImageUrl { get; set; }
        public string OutsideImageUrl { get; set; }

        protected override void BuildScene()
        {
            Point3D o = new Point3D(0, 0, 0), x = new Point3D(1, 0, 0), z = new Point3D(0, 0, 1), xz = new Point3D(1, 0, 1);
            Point3D y = new Point3D(0, 1, 0), xy = new Point3D(1, 1, 0), yz = new Point3D(0, 1, 1), xyz = new Point3D(1, 1, 1);

            Models.Children.Add(Face(z, xz, x, o, ImageOrPlain(BaseImageUrl, 1.0)));
            Models.Children.Add(Face(z, o, y, yz, ImageOrPlain(LeftSideImageUrl, 1.0)));
            Models.Children.Add(Face(o, x, xy, y, ImageOrPlain(RightSideImageUrl, 1.0)));

            Brush outside = ImageOrPlain(OutsideImageUrl, 0.5);
            Models.Children.Add(Face(yz, xyz, xy, y, outside));
            Models.Children.Add(Face(xz, x, xy, xyz, outside));
            Models.Children.Add(Face(z, xz, xyz, yz, outside));

            // Row labels run down the base's far right edge, column labels along its front edge.
            AddLabels(BaseLabelRows, true);
            AddLabels(BaseLabelColumns, false);
        }

        private void AddLabels(List<string> labels, bool rows)
        {
            if (labels == null || labels.Count == 0) return;
            double step = 1.0 / labels.Count;
            for (int i = 0; i < labels.Count; i++)
            {
                double from = i * step, to = from + step;
                GeometryModel3D label = rows
                    ? Face(new Point3D(1.02, 0, to), new Point3D(1.02 + LabelWidth, 0, to), new Point3D(1.02 + LabelWidth, 0, from), new Point3D(1.02, 0, from), TextBrush(labels[i], 10))
                    : Face(new Point3D(from, 0, 1.02 + LabelWidth), new Point3D(to, 0, 1.02 + LabelWidth), new Point3D(to, 0, 1.02), new Point3D(from, 0, 1.02), TextBrush(labels[i], 10));
                Models.Children.Add(label);
            }
        }
    }
}
