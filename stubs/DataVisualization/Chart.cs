// Stand-in for MS Chart for ASP.NET (System.Web.UI.DataVisualization.Charting): the chart model the pages build
// (chart areas with axes, series of data points, titles, legends) and SaveImage, which draws it with
// System.Drawing as a plain image: background, titles, per chart area the axes (labelled at their ends in the
// axis' LabelStyle.Format) and the series (points, lines, splines as lines, columns, areas; a pie as pie slices),
// and the legend entries. No 3D, skins or gradients.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    /// <summary>
    /// SaveImage sizes a bitmap from Width and Height. Draw stacks the titles, then splits the
    /// space below into equal-height bands, one per chart area, with a legend column on the right.
    /// DrawArea scales every series of an area to one shared X and Y range before DrawSeries or
    /// DrawPie paints it.
    /// </summary>
    public enum SeriesChartType { Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, Column, StackedColumn, Area, SplineArea, Pie, Doughnut }
    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, Int, DateTime, Date, Time, DateTimeOffset }
    public enum AxisType { Primary, Secondary }
    public enum ChartImageFormat { Png, Jpeg, Bmp, Gif, Emf, Tiff }
    public enum LightStyle { None, Simplistic, Realistic }
    public enum GradientStyle { None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter }
    public enum BorderSkinStyle { None, Emboss, Raised, Sunken, FrameThin1, FrameThin2, FrameTitle1 }
    public enum TextAntiAliasingQuality { Normal, High, SystemDefault }
    public enum Docking { Top, Right, Bottom, Left }
    public enum AxisEnabled { Auto, True, False }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartElementCollection<T> : List<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                T item = this.FirstOrDefault(e => e.Name == name);
                if (item == null) throw new ArgumentException("No element named " + name);
                return item;
            }
        }
    }

    public class Point3D
    {
        public Point3D() { }
        public Point3D(float x, float y, float z) { X = x; Y = y; Z = z; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; }
        public Font Font { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public Color LineColor { get; set; } = Color.LightGray;
    }

    public class Axis
    {
        public Axis() { Minimum = double.NaN; Maximum = double.NaN; Enabled = AxisEnabled.Auto; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public AxisEnabled Enabled { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public int Rotation { get; set; }
        public int Inclination { get; set; }
        public bool IsRightAngleAxes { get; set; } = true;
        public LightStyle LightStyle { get; set; }
    }

    public class ChartArea : ChartNamedElement, IDisposable
    {
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Color BackColor { get; set; } = Color.White;
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public int BorderWidth { get; set; } = 1;
        public void Dispose() { }
    }

    public class DataPoint
    {
        public DataPoint() { }
        public DataPoint(double xValue, double yValue) { SetValueXY(xValue, yValue); }
        public object XValue { get; private set; }
        public double[] YValues { get; private set; } = new double[] { 0 };
        public Color Color { get; set; } = Color.Empty;
        public string LegendText { get; set; }
        public string Label { get; set; }
        public Font Font { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;

        /// <summary>X may be a number, a date/time or a text (a category); the Y values are numbers.</summary>
        public void SetValueXY(object xValue, params object[] yValue)
        {
            XValue = xValue;
            YValues = yValue.Select(v => Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }
    }

    public class Series : ChartNamedElement, IDisposable
    {
        public Series() { }
        public Series(string name) { Name = name; }
        public List<DataPoint> Points { get; } = new List<DataPoint>();
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType XAxisType { get; set; }
        public AxisType YAxisType { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public void Dispose() { }
    }

    public class Title : ChartNamedElement
    {
        public Title() { }
        public Title(string text) { Text = text; }
        public Title(string text, Docking docking, Font font, Color color) { Text = text; Docking = docking; Font = font; ForeColor = color; }
        public string Text { get; set; }
        public Docking Docking { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Legend : ChartNamedElement
    {
        public Legend() { }
        public Legend(string name) { Name = name; }
        public string Title { get; set; }
        public Font Font { get; set; }
        public Docking Docking { get; set; } = Docking.Right;
        public bool Enabled { get; set; } = true;
    }

    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class Chart : WebControl
    {
        private static readonly Color[] m_palette = { Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple,
            Color.SaddleBrown, Color.HotPink, Color.Gray, Color.Olive, Color.DarkCyan };

        public Chart()
        {
            Width = Unit.Pixel(300);
            Height = Unit.Pixel(300);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; } = new ChartElementCollection<ChartArea>();
        public ChartElementCollection<Series> Series { get; } = new ChartElementCollection<Series>();
        public ChartElementCollection<Title> Titles { get; } = new ChartElementCollection<Title>();
        public ChartElementCollection<Legend> Legends { get; } = new ChartElementCollection<Legend>();
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; }
        public new int BorderWidth { get; set; }

        public void SaveImage(Stream imageStream)
        {
            SaveImage(imageStream, ChartImageFormat.Png);
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (FileStream file = File.Create(imageFileName))
            {
                SaveImage(file, format);
            }
        }

        /// <summary>Draws the chart and writes it in the format.</summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            int width = Math.Max(1, (int)Width.Value), height = Math.Max(1, (int)Height.Value);
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(BackColor.IsEmpty ? Color.White : BackColor);
                    Draw(g, new Rectangle(0, 0, width, height));
                    if (BorderWidth > 0 && !BorderColor.IsEmpty)
                    {
                        using (Pen pen = new Pen(BorderColor, BorderWidth)) g.DrawRectangle(pen, 0, 0, width - 1, height - 1);
                    }
                }
                bitmap.Save(imageStream, ToImageFormat(format));
            }
        }

        private static ImageFormat ToImageFormat(ChartImageFormat format)
        {
            switch (format)
            {
                case ChartImageFormat.Jpeg: return ImageFormat.Jpeg;
                case ChartImageFormat.Bmp: return ImageFormat.Bmp;
                case ChartImageFormat.Gif: return ImageFormat.Gif;
                case ChartImageFormat.Tiff: return ImageFormat.Tiff;
                // Emf falls through to here, so its bytes are a PNG image, while MS Chart writes a
                // metafile for that format.
                default: return ImageFormat.Png;
            }
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            int top = bounds.Top + 4;
            // Titles all go at the top left, one line each, and Docking is never read, while MS
            // Chart docks each title to the side it names.
            foreach (Title title in Titles)
            {
                using (Font font = title.Font == null ? new Font(FontFamily.GenericSansSerif, 9) : null)
                using (Brush brush = new SolidBrush(title.ForeColor))
                {
                    Font used = title.Font ?? font;
                    g.DrawString(title.Text ?? string.Empty, used, brush, bounds.Left + 4, top);
                    top += (int)used.GetHeight(g) + 2;
                }
            }
            // Legend.Enabled, Legend.Docking and Series.Legend are not read, and DrawLegend uses
            // only Legends[0]. Here series get a legend on the right whenever any legend exists,
            // while MS Chart hides a legend whose Enabled is false.
            List<Series> legendSeries = Series.Where(s => s.IsVisibleInLegend && Legends.Count > 0).ToList();
            int legendWidth = legendSeries.Count > 0 ? Math.Min(bounds.Width / 3, 120) : 0;
            Rectangle plot = new Rectangle(bounds.Left + 4, top, bounds.Width - 8 - legendWidth, bounds.Bottom - top - 4);
            List<ChartArea> areas = ChartAreas.Count > 0 ? ChartAreas.ToList() : new List<ChartArea> { new ChartArea() };
            int areaHeight = plot.Height / areas.Count;
            for (int i = 0; i < areas.Count; i++)
            {
                ChartArea area = areas[i];
                Rectangle rect = new Rectangle(plot.Left, plot.Top + i * areaHeight, plot.Width, areaHeight);
                List<Series> series = Series.Where(s => s.ChartArea == area.Name || (string.IsNullOrEmpty(s.ChartArea) && i == 0)).ToList();
                DrawArea(g, area, rect, series);
            }
            if (legendWidth > 0)
            {
                DrawLegend(g, new Rectangle(plot.Right + 4, top, legendWidth, plot.Height), legendSeries);
            }
        }

        private Color ColorOf(Series series, DataPoint point, int index)
        {
            if (point != null && !point.Color.IsEmpty) return point.Color;
            if (!series.Color.IsEmpty && (point == null || series.ChartType != SeriesChartType.Pie)) return series.Color;
            return m_palette[index % m_palette.Length];
        }

        private static double X(DataPoint point, int index)
        {
            if (point.XValue is DateTime) return ((DateTime)point.XValue).ToOADate();
            if (point.XValue is TimeSpan) return ((TimeSpan)point.XValue).TotalDays;
            double x;
            if (point.XValue != null && double.TryParse(Convert.ToString(point.XValue, System.Globalization.CultureInfo.InvariantCulture),
                System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x)) return x;
            return index;
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle rect, List<Series> series)
        {
            using (Brush back = new SolidBrush(area.BackColor.IsEmpty ? Color.White : area.BackColor)) g.FillRectangle(back, rect);
            if (series.Count == 0) return;
            // The first series alone decides here: a pie takes the whole area and a Doughnut is
            // filled as a full pie, while MS Chart leaves a hole in a doughnut.
            if (series[0].ChartType == SeriesChartType.Pie || series[0].ChartType == SeriesChartType.Doughnut)
            {
                DrawPie(g, rect, series[0]);
                return;
            }
            List<DataPoint> all = series.SelectMany(s => s.Points).ToList();
            if (all.Count == 0) return;
            double minX = series.SelectMany(s => s.Points.Select((p, i) => X(p, i))).Min(), maxX = series.SelectMany(s => s.Points.Select((p, i) => X(p, i))).Max();
            // All series scale on AxisX and AxisY; XAxisType, YAxisType and the X2 and Y2 axes are
            // never read, while MS Chart plots a Secondary series against AxisX2 or AxisY2.
            double minY = double.IsNaN(area.AxisY.Minimum) ? Math.Min(0, all.Min(p => p.YValues[0])) : area.AxisY.Minimum;
            double maxY = double.IsNaN(area.AxisY.Maximum) ? all.Max(p => p.YValues[0]) : area.AxisY.Maximum;
            if (!double.IsNaN(area.AxisX.Minimum)) minX = area.AxisX.Minimum;
            if (!double.IsNaN(area.AxisX.Maximum)) maxX = area.AxisX.Maximum;
            bool oneX = maxX <= minX;
            if (oneX) maxX = minX + 1;
            if (maxY <= minY) maxY = minY + 1;
            // X labels for times and numbers (category texts get none): the first and the last X value
            bool time = all[0].XValue is DateTime, xLabels = area.AxisX.LabelStyle.Enabled && (time || (all[0].XValue != null && !(all[0].XValue is string)));
            Func<double, object> xValue = x => time ? (object)DateTime.FromOADate(x) : x;
            using (Font font = new Font(FontFamily.GenericSansSerif, 7))
            {
                Font labels = area.AxisY.LabelStyle.Font ?? font, xFont = area.AxisX.LabelStyle.Font ?? font;
                string top = Label(area.AxisY.LabelStyle.Format, maxY), bottom = Label(area.AxisY.LabelStyle.Format, minY);
                int left = Math.Max(30, (int)Math.Max(g.MeasureString(top, labels).Width, g.MeasureString(bottom, labels).Width) + 4);
                int xHeight = xLabels ? (int)xFont.GetHeight(g) + 2 : 0;
                Rectangle inner = new Rectangle(rect.Left + left, rect.Top + 4, Math.Max(1, rect.Width - left - 4), Math.Max(1, rect.Height - 24 - xHeight));
                // No grid lines are drawn because MajorGrid is never read, while MS Chart draws
                // the major grid by default; AxisY.Title is not drawn either.
                using (Pen axis = new Pen(Color.Black))
                {
                    g.DrawLine(axis, inner.Left, inner.Top, inner.Left, inner.Bottom);
                    g.DrawLine(axis, inner.Left, inner.Bottom, inner.Right, inner.Bottom);
                }
                g.DrawString(top, labels, Brushes.Black, rect.Left, inner.Top);
                g.DrawString(bottom, labels, Brushes.Black, rect.Left, inner.Bottom - 10);
                if (xLabels)
                {
                    g.DrawString(Label(area.AxisX.LabelStyle.Format, xValue(minX)), xFont, Brushes.Black, inner.Left, inner.Bottom + 2);
                    if (!oneX)
                    {
                        string last = Label(area.AxisX.LabelStyle.Format, xValue(maxX));
                        g.DrawString(last, xFont, Brushes.Black, inner.Right - g.MeasureString(last, xFont).Width, inner.Bottom + 2);
                    }
                }
                if (!string.IsNullOrEmpty(area.AxisX.Title)) g.DrawString(area.AxisX.Title, area.AxisX.TitleFont ?? font, Brushes.Black, inner.Left, inner.Bottom + 8 + xHeight);
                DrawSeries(g, series, inner, minX, maxX, minY, maxY);
            }
        }

        /// <summary>An axis label in the format as the pages write it: a value in "{0:...}" with any text around it
        /// ("{0:F0}s"), a date/time in "{...}" ("{HH:mm}"), or a plain format string.</summary>
        private static string Label(string format, object value)
        {
            if (string.IsNullOrEmpty(format)) return ((IFormattable)value).ToString(value is DateTime ? "T" : "G4", null);
            if (!format.Contains("{")) return ((IFormattable)value).ToString(format, null);
            return string.Format(format.Contains("{0") ? format : format.Replace("{", "{0:"), value);
        }

        private void DrawSeries(Graphics g, List<Series> series, Rectangle inner, double minX, double maxX, double minY, double maxY)
        {
            Func<double, float> px = x => (float)(inner.Left + (x - minX) / (maxX - minX) * inner.Width);
            Func<double, float> py = y => (float)(inner.Bottom - (Math.Max(minY, Math.Min(maxY, y)) - minY) / (maxY - minY) * inner.Height);
            for (int s = 0; s < series.Count; s++)
            {
                Series one = series[s];
                // Only the first Y value of each point counts, and DataPoint.Label is never drawn,
                // while MS Chart shows a point's Label next to it.
                PointF[] points = one.Points.Select((p, i) => new PointF(px(X(p, i)), py(p.YValues[0]))).ToArray();
                switch (one.ChartType)
                {
                    // Bar and StackedBar come out as vertical columns, and the stacked types stand
                    // side by side, while MS Chart draws bars horizontally and stacks the stacked
                    // types.
                    case SeriesChartType.Column:
                    case SeriesChartType.StackedColumn:
                    case SeriesChartType.Bar:
                    case SeriesChartType.StackedBar:
                        float columnWidth = Math.Max(2f, inner.Width / (float)Math.Max(1, one.Points.Count * series.Count + 1));
                        for (int i = 0; i < points.Length; i++)
                        {
                            using (Brush brush = new SolidBrush(ColorOf(one, one.Points[i], s)))
                                g.FillRectangle(brush, points[i].X - columnWidth / 2 + s * columnWidth / series.Count, points[i].Y, columnWidth / series.Count, Math.Max(0, inner.Bottom - points[i].Y));
                        }
                        break;
                    case SeriesChartType.Area:
                    case SeriesChartType.SplineArea:
                        if (points.Length > 1)
                        {
                            List<PointF> polygon = new List<PointF>(points) { new PointF(points[points.Length - 1].X, inner.Bottom), new PointF(points[0].X, inner.Bottom) };
                            using (Brush brush = new SolidBrush(Color.FromArgb(160, ColorOf(one, null, s)))) g.FillPolygon(brush, polygon.ToArray());
                        }
                        break;
                    case SeriesChartType.Line:
                    case SeriesChartType.Spline:
                    // StepLine is drawn with straight segments between points, while MS Chart
                    // draws it as steps.
                    case SeriesChartType.StepLine:
                    case SeriesChartType.FastLine:
                        if (points.Length > 1)
                        {
                            using (Pen pen = new Pen(ColorOf(one, null, s), Math.Max(1, one.BorderWidth))) g.DrawLines(pen, points);
                        }
                        break;
                    default:
                        for (int i = 0; i < points.Length; i++)
                        {
                            using (Brush brush = new SolidBrush(ColorOf(one, one.Points[i], s))) g.FillEllipse(brush, points[i].X - 3, points[i].Y - 3, 6, 6);
                        }
                        break;
                }
            }
        }

        private void DrawPie(Graphics g, Rectangle rect, Series series)
        {
            double total = series.Points.Sum(p => Math.Max(0, p.YValues[0]));
            int size = Math.Max(1, Math.Min(rect.Width, rect.Height) - 8);
            Rectangle pie = new Rectangle(rect.Left + (rect.Width - size) / 2, rect.Top + (rect.Height - size) / 2, size, size);
            if (total <= 0)
            {
                g.DrawEllipse(Pens.Gray, pie);
                return;
            }
            float start = -90;
            for (int i = 0; i < series.Points.Count; i++)
            {
                float sweep = (float)(Math.Max(0, series.Points[i].YValues[0]) / total * 360);
                using (Brush brush = new SolidBrush(ColorOf(series, series.Points[i], i))) g.FillPie(brush, pie, start, sweep);
                start += sweep;
            }
        }

        private void DrawLegend(Graphics g, Rectangle rect, List<Series> series)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 7))
            {
                Legend legend = Legends[0];
                Font used = legend.Font ?? font;
                int y = rect.Top;
                if (!string.IsNullOrEmpty(legend.Title))
                {
                    g.DrawString(legend.Title, used, Brushes.Black, rect.Left, y);
                    y += (int)used.GetHeight(g) + 2;
                }
                for (int s = 0; s < series.Count; s++)
                {
                    bool pie = series[s].ChartType == SeriesChartType.Pie || series[s].ChartType == SeriesChartType.Doughnut;
                    IEnumerable<Tuple<string, Color>> entries = pie
                        ? series[s].Points.Where(p => p.IsVisibleInLegend).Select((p, i) => Tuple.Create(p.LegendText ?? Convert.ToString(p.XValue), ColorOf(series[s], p, i)))
                        : new[] { Tuple.Create(series[s].LegendText ?? series[s].Name, ColorOf(series[s], null, s)) };
                    foreach (Tuple<string, Color> entry in entries)
                    {
                        using (Brush brush = new SolidBrush(entry.Item2)) g.FillRectangle(brush, rect.Left, y + 2, 8, 8);
                        g.DrawString(entry.Item1 ?? string.Empty, used, Brushes.Black, rect.Left + 11, y);
                        y += (int)used.GetHeight(g) + 1;
                    }
                }
            }
        }

        /// <summary>As a control on a page the chart renders as an image of itself (data URI).</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                SaveImage(stream, ChartImageFormat.Png);
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
                writer.AddAttribute(HtmlTextWriterAttribute.Src, "data:image/png;base64," + Convert.ToBase64String(stream.ToArray()));
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
            }
        }
    }
}
