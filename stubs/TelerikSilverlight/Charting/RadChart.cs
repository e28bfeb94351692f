// Stand-in for Telerik RadControls for Silverlight: RadChart and Telerik.Windows.Controls.Charting (data series and
// points, series definitions and their appearance, chart area, axes, title, legend, animation and sampling settings).
// Plain (the chart renderer is not rebuilt): the chart holds its series, points and settings; nothing is drawn.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls.Charting;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class RadChart : Control
    {
        private readonly ChartDefaultView m_defaultView = new ChartDefaultView();
        private readonly AnimationSettings m_animationSettings = new AnimationSettings();
        private readonly SamplingSettings m_samplingSettings = new SamplingSettings();

        public ChartDefaultView DefaultView { get { return m_defaultView; } }
        public AnimationSettings AnimationSettings { get { return m_animationSettings; } }
        public SamplingSettings SamplingSettings { get { return m_samplingSettings; } }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public enum MarkerShape
    {
        None,
        Circle,
        Square,
        Triangle,
        Diamond
    }

    public class AnimationSettings
    {
        public TimeSpan ItemAnimationDuration { get; set; }
        public TimeSpan TotalSeriesAnimationDuration { get; set; }
        public TimeSpan DefaultSeriesDelay { get; set; }
        public TimeSpan ItemDelay { get; set; }
    }

    public class SamplingSettings
    {
        public int SamplingThreshold { get; set; }
    }

    public class ChartDefaultView
    {
        private readonly ChartArea m_chartArea = new ChartArea();
        public ChartDefaultView()
        {
            ChartTitle = new ChartTitle();
        }

        private readonly ChartLegend m_chartLegend = new ChartLegend();

        public ChartArea ChartArea { get { return m_chartArea; } }
        public ChartTitle ChartTitle { get; set; }
        public ChartLegend ChartLegend { get { return m_chartLegend; } }
    }

    public class ChartTitle : ContentControl
    {
    }

    public class ChartLegend : Control
    {
    }

    public class ChartArea : Control
    {
        private readonly SeriesCollection m_dataSeries = new SeriesCollection();
        private readonly AxisX m_axisX = new AxisX();
        private readonly AxisY m_axisY = new AxisY();

        public SeriesCollection DataSeries { get { return m_dataSeries; } }
        public AxisX AxisX { get { return m_axisX; } }
        public AxisY AxisY { get { return m_axisY; } }
        public string NoDataString { get; set; }
        public bool EnableAnimations { get; set; }
        public bool EnableStripLinesAnimation { get; set; }
        public bool EnableTransitionAnimations { get; set; }
        public double ItemWidthPercent { get; set; }
    }

    public class AxisStyles
    {
        public Style ItemLabelStyle { get; set; }
        public Style AxisLineStyle { get; set; }
    }

    public abstract class Axis
    {
        private readonly AxisStyles m_axisStyles = new AxisStyles();

        protected Axis()
        {
            AutoRange = true;
        }

        public string Title { get; set; }
        public double Step { get; set; }
        public string DefaultLabelFormat { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public bool AutoRange { get; set; }
        public AxisStyles AxisStyles { get { return m_axisStyles; } }
    }

    public enum AxisLayoutMode
    {
        Normal,
        Between,
        Inside
    }

    public class AxisX : Axis
    {
        public bool IsDateTime { get; set; }
        public AxisLayoutMode LayoutMode { get; set; }
    }

    public class AxisY : Axis
    {
    }

    public class SeriesCollection : RadObservableCollection<DataSeries>
    {
    }

    public class DataPoint
    {
        public DataPoint()
        {
        }

        /// <summary>A point at the given time (its XValue is the time as an OLE automation date).</summary>
        public DataPoint(DateTime xValue)
        {
            XValue = xValue.ToOADate();
        }

        public double XValue { get; set; }
        public double YValue { get; set; }
    }

    public class DataSeries : RadObservableCollection<DataPoint>
    {
        public SeriesDefinition Definition { get; set; }
        public string LegendLabel { get; set; }
    }

    public class PointMarkAppearance
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public MarkerShape Shape { get; set; }
    }

    public class SeriesAppearance
    {
        private readonly PointMarkAppearance m_pointMark = new PointMarkAppearance();

        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
        public PointMarkAppearance PointMark { get { return m_pointMark; } }
    }

    public abstract class SeriesDefinition
    {
        private readonly SeriesAppearance m_appearance = new SeriesAppearance();

        public SeriesAppearance Appearance { get { return m_appearance; } }
        public bool ShowItemToolTips { get; set; }
        public bool ShowItemLabels { get; set; }
    }

    public class LineSeriesDefinition : SeriesDefinition
    {
        public bool ShowPointMarks { get; set; }
        public Style PointMarkItemStyle { get; set; }
    }

    public class AreaSeriesDefinition : LineSeriesDefinition
    {
    }

    public class BarSeriesDefinition : SeriesDefinition
    {
    }
}

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>The grid view's namespace (its cells; the grid itself is not used by the code).</summary>
    public static class GridViewAssembly
    {
    }
}
