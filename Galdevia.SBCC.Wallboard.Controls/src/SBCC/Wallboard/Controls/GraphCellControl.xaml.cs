using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Telerik.Windows.Data;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
using Galdevia.SBCC.Foundation;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// Graph cell control, used to display call statistics in a time-series graph.
    /// </summary>
    public partial class GraphCellControl : UserControl, IMovableEntityCell
    {
        /// <summary>
        /// Default point mark setting
        /// </summary>
        public const bool DEFAULT_POINT_MARKS = false;

        // graph labels
        private string m_labelPlotPoints = string.Empty;
        private string m_labelSampleRate = string.Empty;
        private string m_labelTimeFrame = string.Empty;
        private string m_labelPlotPointsFull = string.Empty;
        private string m_labelSampleRateFull = string.Empty;
        private string m_labelTimeFrameFull = string.Empty;

        // delay update collections and objects
        private readonly List<DelayedPoint> m_delayedPoints = new List<DelayedPoint>();
        private readonly object m_syncDelay = new object();
        private readonly bool m_animateTextSize;
        private readonly System.Globalization.CultureInfo m_culture;
        private readonly WallboardDefinitionManager m_definitionMgr;
        private readonly GraphCell m_graphCell;
        private readonly IMainPageServices m_mainServices;
        private readonly GraphCellSettings m_graphCellSettings1 = new GraphCellSettings();

        /// <summary>
        /// The Y axis is given 5 fixed steps; the percentage and integer ranges are sized to match.
        /// </summary>
        private const double MAXIMIZE_FONT_SIZE_FACTOR = 1.1; // Percentage larger
        
        private BrushSet m_brushSet;
        private bool m_highlighted;
        private bool m_colourScheme;
        private bool m_loaded;
        private bool m_maximized;
        private int m_plotPoints, m_pollCounter, m_pollInterval, m_sampleRate, m_timeFrame;
        private CellState m_state;
        private string m_queueName, m_statisticName;
        private bool m_firstPoll;
        private bool m_delayUpdate;
        private StatisticUpdateManager.StatisticValue m_value;
        private int m_maximumPoints;

        private const double RESIZE_FONT_SIZE = 18;                         // Big screen resizing
        private const int RESIZE_TEXT_DURATION_MS = 500;                    // Resizing duration
        private const double RESIZE_WIDTH = 600;                            // Based on a nominal width

        private const double RESIZE_INTERVAL_TEXT = 2;                      // Relative to title

        private const int COLOR_CHANGE_DURATION_MS = 1000;                  // Colour change duration
        private const int Y_AXIS_STEP_COUNT = 5;                            // Fixed step count for Y axis
        private const double Y_AXIS_PERCENTAGE_MAXIMUM = 100d;              // Percentage Y-axis range
        private const double Y_AXIS_PERCENTAGE_MINIMUM = 0d;                // Percentage Y-axis range
        private const double Y_AXIS_STEP_MINIMUM = 1d;                      // Minimum step for Y axis
        private const double X_AXIS_STEP_MINIMUM = 1d;                      // Minimum step for X axis
        private const int X_AXIS_STEP_COUNT = 8;                            // Fixed X axis step count
        private const int MAXIMUM_POINTS_LINE = 500;                        // Maximum point count for line graph
        private const int MAXIMUM_POINTS_BAR = 30;                          // Maximum point count for bar graph
        private const int DEFAULT_SAMPLE_RATE_LINE = 10;                    // Default graph sample rate for line graph
        private const int DEFAULT_TIME_FRAME_LINE = 1800;                   // Default graph time frame for line graph
        private const int DEFAULT_SAMPLE_RATE_BAR = 60;                     // Default graph sample rate for bar graph
        private const int DEFAULT_TIME_FRAME_BAR = 1800;                    // Default graph time frame for bar graph
        /// <summary>
        /// Once the plotted span (points × sample rate) passes this many seconds, the X labels drop
        /// to hours and minutes.
        /// </summary>
        private const int X_AXIS_SECONDS_TO_RENDER = 600;                   // Seconds before changing date and time

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="definitionMgr">Wallboard Definition Manager</param>
        /// <param name="mainServices">Main Page Services</param>
        /// <param name="graphCell">GraphCell</param>
        /// <param name="brushSet">Brushes</param>
        /// <param name="animateTextSize">True if text size changes should be animated</param>
        /// <param name="culture">Current culture</param>
        public GraphCellControl(WallboardDefinitionManager definitionMgr, IMainPageServices mainServices, GraphCell graphCell, BrushSet brushSet, bool animateTextSize, System.Globalization.CultureInfo culture)
        {
            InitializeComponent();
            SetupLocalizedUI();

            // setup references
            m_definitionMgr = definitionMgr;
            m_mainServices = mainServices;
            m_graphCell = graphCell;
            m_brushSet = brushSet;
            m_animateTextSize = animateTextSize;
            m_culture = culture;
            
            // graph cell settings events
            m_graphCellSettings1.GraphCellSettingsChanged += GraphCellSettings_GraphCellSettingsChanged;
            m_graphCellSettings1.ColorSchemeChanged += GraphCellSettings_ColorSchemeChanged;
        }

        #region IMovableEntityCell Interface
        /// <summary>
        /// The graph cell backing the control
        /// </summary>
        public GraphCell Graph
        {
            get { return m_graphCell; }
        }

        /// <summary>
        /// Desired row span.
        /// </summary>
        public int RowSpan
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Desired column span.
        /// </summary>
        public int ColumnSpan
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Statistic assigned to the cell, if any.
        /// Returns null if the statistic is still loading.
        /// </summary>
        public QueueStatisticCell Statistic
        {
            get
            {
                // only return statistic once loaded
                if (m_loaded)
                {
                    return m_graphCell;    
                }
                return null;
            }
        }

        /// <summary>
        /// True if the cell is highlighted, false otherwise.
        /// </summary>
        public bool Highlighted
        {
            get { return m_highlighted; }
        }

        /// <summary>
        /// Update a statistic with real time data.
        /// </summary>
        /// <param name="value">Statistic value; may be null to buffer future updates</param>
        /// <param name="updated">True if updated, false if no update. Null to ignore</param>
        public void UpdateStatistic(StatisticUpdateManager.StatisticValue value, bool? updated)
        {
            // hold value for later use
            m_value = value;

            // ignore if no statistic or data is loading
            if (value == null || value.Type == StatisticUpdateManager.StatisticValueType.Request || !m_loaded)
            {
                return;
            }

            // don't update graphs that are frozen? Regardless of value?
            if (!updated.HasValue)
            {
                return;
            }

            // handle non-float values
            if (StatisticUpdateManager.StatisticValueType.Error == value.Type)
            {
                // Error values change only the no-data text. No point is plotted and the poll
                // counter does not move.
                RadChart1.DefaultView.ChartArea.NoDataString = LocalizationHelper.GetStringResource("WALLBOARD_ERROR_9"); // "error"
            }
            else
            {
                // stats are ready to be plotted

                // update graph...
                DataSeries series;
                if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
                {
                    series = RadChart1.DefaultView.ChartArea.DataSeries[0];

                    // add point to series
                    double val;
                    if (value.Type == StatisticUpdateManager.StatisticValueType.TimeSpan)
                    {
                        // only time values should get seconds
                        val = value.TimeSpanValue.TimeSpan.TotalSeconds;
                        if (RadChart1.DefaultView.ChartArea.AxisY.DefaultLabelFormat == null)
                        {
                            // The backslash escapes 's' so it prints as a literal seconds suffix,
                            // not a format specifier. The format is chosen only while it is null,
                            // which means once per series; ClearSeries sets it back to null.
                            RadChart1.DefaultView.ChartArea.AxisY.DefaultLabelFormat = "0\\s";
                        }
                    }
                    else
                    {
                        val = Convert.ToDouble(value.NumericValue);
                        if (RadChart1.DefaultView.ChartArea.AxisY.DefaultLabelFormat == null)
                        {
                            if (value.IsFloatingPoint)
                            {
                                RadChart1.DefaultView.ChartArea.AxisY.DefaultLabelFormat = "0.0";    // default to 1 decimal place for all floats
                            }
                            else
                            {
                                RadChart1.DefaultView.ChartArea.AxisY.DefaultLabelFormat = "0";
                            }

                            // Percentages get a fixed 0 to 100 axis with Y_AXIS_STEP_COUNT steps:
                            // 100 / 5 = 20, so the ticks sit at 0, 20, 40, 60, 80 and 100.
                            if (value.IsPercentage)
                            {
                                // The backslash makes '%' literal. An unescaped '%' in a .NET
                                // numeric format would multiply the value by 100.
                                RadChart1.DefaultView.ChartArea.AxisY.DefaultLabelFormat += "\\%";
                                RadChart1.DefaultView.ChartArea.AxisY.AutoRange = false;
                                RadChart1.DefaultView.ChartArea.AxisY.MinValue = Y_AXIS_PERCENTAGE_MINIMUM;
                                RadChart1.DefaultView.ChartArea.AxisY.MaxValue = Y_AXIS_PERCENTAGE_MAXIMUM;
                                RadChart1.DefaultView.ChartArea.AxisY.Step = Y_AXIS_PERCENTAGE_MAXIMUM / Y_AXIS_STEP_COUNT;
                            }
                        }
                    }

                    // every n-th poll update             
                    if (m_pollCounter == m_pollInterval || (m_firstPoll && 1 == m_pollCounter))
                    {
                        // add data point, but only if updates are enabled
                        if (!m_delayUpdate)
                        {
                            // new data point
                            DataPoint point = new DataPoint(DateTime.Now);
                            point.YValue = val;

                            // The series is capped at m_plotPoints. Once full, the oldest point is
                            // dropped into a new series instead of removing it in place, and the
                            // swap is wrapped in suspended notifications so the chart redraws
                            // once.
                            if (series.Count >= m_plotPoints)
                            {
                                // shuffle series

                                // create new series
                                DataSeries newSeries = ShuffleChart(series, 1);

                                // clear existing series
                                RadChart1.DefaultView.ChartArea.DataSeries.SuspendNotifications();
                                RadChart1.DefaultView.ChartArea.DataSeries.Clear();
                                RadChart1.DefaultView.ChartArea.DataSeries.Add(newSeries);
                                RadChart1.DefaultView.ChartArea.DataSeries.ResumeNotifications();

                                // clear il
                                ClearSeries(series);

                                // set existing to use new series
                                series = newSeries;
                            }

                            // add
                            series.Add(point);

                            // update and set range for axis
                            UpdateAxis(series);
                        }
                        else
                        {
                            // Updates are paused, so the value is buffered with its own timestamp.
                            // NotifySuspend replays it later at its true time rather than the
                            // replay time.
                            lock (m_syncDelay)
                            {
                                DelayedPoint point = new DelayedPoint(DateTime.Now, val);
                                m_delayedPoints.Add(point);
                            }
                        }

                        // reset poll counter
                        if (m_firstPoll)
                        {
                            // The counter is deliberately not reset here: it is already 1 from the
                            // increment before the first plot.
                            m_firstPoll = false;
                        }
                        else
                        {
                            // Reset to 1 rather than 0, because the update that plots counts as
                            // the first of the next cycle.
                            m_pollCounter = 1;
                        }
                    }
                    else
                    {
                        // Updates that fall between plots only advance the counter. Their values
                        // are still held in m_value for axis decisions.
                        m_pollCounter++;
                    }
                    // end of every n-th 
                }
                else
                {
                    throw new WallboardException("Invalid chart series");
                }
            }
        }

        /// <summary>
        /// Refreshes supervisor view settings for the graph.
        /// </summary>
        public void RefreshSupervisorViewSettings()
        {
            // no-op
        }

        /// <summary>
        /// Refreshes alarm settings for the graph.
        /// </summary>
        public void RefreshAlarmSettings()
        {
            // no-op
        }

        /// <summary>
        /// Refreshes statistic update interval assigned to the graph. Statistic needs to be 
        /// removed and re-added to take affect.
        /// </summary>
        public void RefreshUpdateInterval()
        {
            // Same snapping rules as SetSeriesType. A changed rate is saved and the graph reset,
            // because existing points were taken at the old spacing. Example: an 8 s rate with a
            // 10 s update interval becomes 10 s.
            if (m_sampleRate < StatisticUpdateManager.UpdateIntervalSeconds)
            {
                m_sampleRate = StatisticUpdateManager.UpdateIntervalSeconds;
                m_definitionMgr.Lock();
                m_graphCell.TimeFrame = m_timeFrame;
                m_graphCell.SampleRate = m_sampleRate;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();
                Reset();
            }
            else if (m_sampleRate % StatisticUpdateManager.UpdateIntervalSeconds != 0)
            {
                // Rounds to the nearest multiple, with halves going to even. Example: 15 s with a
                // 10 s interval becomes 20 s, but 25 s becomes 20 s.
                m_sampleRate = StatisticUpdateManager.UpdateIntervalSeconds * (int)Math.Round((double)m_sampleRate / StatisticUpdateManager.UpdateIntervalSeconds);
                m_definitionMgr.Lock();
                m_graphCell.TimeFrame = m_timeFrame;
                m_graphCell.SampleRate = m_sampleRate;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();
                Reset();
            }
            else
            {
                // The rate is already valid, so only the poll interval needs recalculating against
                // the new update interval.
                CalculatePollInterval();
            }
        }

        /// <summary>
        /// Refreshes per cell colours, if present, else uses the default
        /// global colour scheme.
        /// </summary>
        public void RefreshPerCellColours()
        {
            // colour override
            if (m_definitionMgr.Definition.PerCellColorScheme && ((StatisticCell)m_graphCell).ColourScheme != null)
            {
                // set the overall look and feel based on the graph cell definition
                IntervalSettings.Foreground = new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.ForegroundColor);
                TextBox textBox = RadChart1.DefaultView.ChartTitle.Content as TextBox;
                if (textBox != null)
                {
                    textBox.Foreground = IntervalSettings.Foreground;
                }

                // animate colour change on axis
                Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction func = new Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction(SetAxisColor);
                Galdevia.SBCC.Foundation.ThreadingUtility.ExecuteUIFunction(this, func, new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.ForegroundColor), COLOR_CHANGE_DURATION_MS);

                // set manual background of Silverlight cell
                if (m_highlighted)
                {
                    // A highlighted cell gets a flat background; an unhighlighted cell gets a
                    // gradient towards the definition's end colour.
                    m_mainServices.SetManualBackground(this, new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.BackgroundColor));
                }
                else
                {
                    m_mainServices.SetManualBackground(this,
                        GraphicsStyleManager.CreateLinearFillBrush(((StatisticCell)m_graphCell).ColourScheme.BackgroundColor,
                                                                   m_definitionMgr.Definition.BackgroundColorRange.EndColor));
                }

                // appearance of series
                if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
                {
                    DataSeries series = RadChart1.DefaultView.ChartArea.DataSeries[0];
                    series.Definition.Appearance.Fill = GraphicsStyleManager.CreateLinearFillBrush(m_definitionMgr.Definition.BackgroundColorRange.EndColor,
                        ((StatisticCell)m_graphCell).ColourScheme.BackgroundColor);
                    series.Definition.Appearance.Stroke = new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.BackgroundColor);
                    series.Definition.Appearance.PointMark.Fill = IntervalSettings.Foreground;
                    series.Definition.Appearance.PointMark.Stroke = IntervalSettings.Foreground;
                }
            }
            else
            {
                // global use of brushes

                // set the overall look and feel based on the graph cell and background color definition
                m_mainServices.SetManualBackground(this, m_brushSet.BackBrush);
                IntervalSettings.Foreground = m_brushSet.ForeSolidBrush;
                TextBox textBox = RadChart1.DefaultView.ChartTitle.Content as TextBox;
                if (textBox != null)
                {
                    textBox.Foreground = IntervalSettings.Foreground;
                }

                // animate colour change on axis
                Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction func = new Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction(SetAxisColor);
                Galdevia.SBCC.Foundation.ThreadingUtility.ExecuteUIFunction(this, func, m_brushSet.ForeSolidBrush, COLOR_CHANGE_DURATION_MS);

                // appearance of series
                if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
                {
                    DataSeries series = RadChart1.DefaultView.ChartArea.DataSeries[0];
                    series.Definition.Appearance.Fill = m_brushSet.ReverseBackBrush;
                    series.Definition.Appearance.Stroke = m_brushSet.BackSolidBrush;
                    series.Definition.Appearance.PointMark.Fill = m_brushSet.ForeSolidBrush;
                    series.Definition.Appearance.PointMark.Stroke = m_brushSet.ForeSolidBrush;
                }
            }

            // cell settings for graph
            if (m_state == CellState.Attached)
            {
                // Settings labels are only rebuilt for an attached cell, since the dialog is only
                // reachable then.
                m_graphCellSettings1.Setup(m_definitionMgr, m_timeFrame, m_sampleRate, m_maximumPoints, m_graphCell, m_culture);
            }
        }

        /// <summary>
        /// Reset the cell's manual font size, so that it is scaled by the global default.
        /// </summary>
        public void ResetManualFontSize()
        {
            // no-op
        }

        /// <summary>
        /// Set the cell's manual font size, so that it overrides the scaled default.
        /// </summary>
        public void SetManualFontSize()
        {
            // no-op
        }

        /// <summary>
        /// Notifies the cell it is being resized (true), or is no longer being resized (false).
        /// </summary>
        public void NotifyResizing(bool resizing)
        {
            ContextMenuController.DisableMenu(resizing, LayoutRoot);
        }

        /// <summary>
        /// Notifies the cell it is (true), or is no longer (false) being suspended, so that 
        /// it's update cycles will be delayed.
        /// </summary>
        public void NotifySuspend(bool suspend)
        {
            // The flag is set before anything else, so UpdateStatistic starts or stops buffering
            // immediately, even while the chart is not loaded.
            m_delayUpdate = suspend;

            // if the graph is enabled, handle it...
            if (m_loaded)
            {
                // update graph...
                if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
                {
                    DataSeries series = RadChart1.DefaultView.ChartArea.DataSeries[0];

                    // add point to series
                    if (!m_delayUpdate)
                    {
                        // plot the held statistics
                        lock (m_syncDelay)
                        {
                            // The replay runs under the same lock that guards buffering in
                            // UpdateStatistic, so no point can be added to the buffer while it is
                            // being drained and cleared.
                            if (m_delayedPoints.Count > 0)
                            {
                                // only the newest m_plotPoints held points fit in the series
                                if (m_delayedPoints.Count > m_plotPoints)
                                {
                                    m_delayedPoints.RemoveRange(0, m_delayedPoints.Count - m_plotPoints);
                                }

                                // if we need to shuffle...
                                if (series.Count + m_delayedPoints.Count > m_plotPoints)
                                {
                                    // shuffle series
                                    DataSeries newSeries = ShuffleChart(series, series.Count + m_delayedPoints.Count - m_plotPoints);

                                    // clear existing series
                                    RadChart1.DefaultView.ChartArea.DataSeries.SuspendNotifications();
                                    RadChart1.DefaultView.ChartArea.DataSeries.Clear();
                                    RadChart1.DefaultView.ChartArea.DataSeries.Add(newSeries);
                                    RadChart1.DefaultView.ChartArea.DataSeries.ResumeNotifications();

                                    // clear il
                                    ClearSeries(series);

                                    // set existing to use new series
                                    series = newSeries;
                                }

                                // plot points as data points
                                foreach (DelayedPoint point in m_delayedPoints)
                                {
                                    DataPoint newPoint = new DataPoint(point.X);
                                    newPoint.YValue = point.Y;
                                    series.Add(newPoint);
                                }

                                // clear
                                m_delayedPoints.Clear();

                                // update axis
                                UpdateAxis(series);
                            }
                        }
                    }
                }
                else
                {
                    throw new WallboardException("Invalid chart series");
                }
            }
        }
        #endregion

        #region IDialogCell Interface
        /// <summary>
        /// Resize the cell. Sets the appropriate font size and size for the 
        /// resized starting size.
        /// </summary>
        /// <param name="size">Size</param>
        public void Resize(Size size)
        {
            // grab the size so we can temporarily override it
            Size currentSize = m_mainServices.GetCellSize(this);

            // if we loaded earlier and the size hasn't changed, ignore
            if (!currentSize.Equals(Size.Empty))
            {
                SetTextSize(currentSize);
            }
        }

        /// <summary>
        /// Sets a new font family to be applied at runtime. 
        /// </summary>
        /// <param name="fontFamily">Font family to apply</param>
        public void SetFontFamily(FontFamily fontFamily)
        {
            if (!m_loaded)
            {
                return;
            }

            // set font family for relevant controls
            TextBox textBox = RadChart1.DefaultView.ChartTitle.Content as TextBox;
            if (textBox != null)
            {
                textBox.FontFamily = fontFamily;
            }
            else
            {
                throw new WallboardException("Invalid chart title content encountered");
            }
            
            // interval settings block
            IntervalSettings.FontFamily = fontFamily;
        }

        /// <summary>
        /// Minimize the cell. Sets the appropriate font size and size for the 
        /// minimized siding size.
        /// </summary>
        /// <param name="size">Size</param>
        public void Minimize(Size size)
        {
            // handle same as restore
            Restore(size);
        }

        /// <summary>
        /// Maximize the cell. Sets the appropriate font size and size for the 
        /// maximized starting size.
        /// </summary>
        /// <param name="size">Size</param>
        public void Maximize(Size size)
        {
            SetTextSize(size);

            // setup axis labels

            // only update if necessary (maximize called repeatedly)
            if (!m_maximized)
            {
                // The axis title follows the current label format: "HH:mm:ss" means a short,
                // time-only graph.
                if (RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat.Equals("HH:mm:ss"))
                {
                    RadChart1.DefaultView.ChartArea.AxisX.Title = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_42"); // "Time"
                }
                else
                {
                    RadChart1.DefaultView.ChartArea.AxisX.Title = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_27"); // "Date and Time"
                }
                RadChart1.DefaultView.ChartArea.AxisY.Title = m_statisticName;   // "Statistic Value"
                // Set before SetAxisStyle, because the flag decides whether the larger 11 pt
                // labels are produced.
                m_maximized = true;

                // refresh to ensure titles appear correctly
                string axisStyleStr;
                string labelStyleStr;
                if (m_definitionMgr.Definition.PerCellColorScheme && ((StatisticCell)m_graphCell).ColourScheme != null)
                {
                    SetAxisStyle(((StatisticCell)m_graphCell).ColourScheme.ForegroundColor, out axisStyleStr, out labelStyleStr);
                }
                else
                {
                    SetAxisStyle(m_brushSet.ForeSolidBrush.Color, out axisStyleStr, out labelStyleStr);
                }

                RadChart1.DefaultView.ChartArea.AxisX.AxisStyles.AxisLineStyle = RadChart1.DefaultView.ChartArea.AxisY.AxisStyles.AxisLineStyle = GraphicsStyleManager.CreateStyle(axisStyleStr);
                RadChart1.DefaultView.ChartArea.AxisX.AxisStyles.ItemLabelStyle = RadChart1.DefaultView.ChartArea.AxisY.AxisStyles.ItemLabelStyle = GraphicsStyleManager.CreateStyle(labelStyleStr);
            }
        }

        /// <summary>
        /// Restore the cell. Sets the appropriate font size and size for the 
        /// restored starting size.
        /// </summary>
        /// <param name="size">Size</param>
        public void Restore(Size size)
        {
            SetTextSize(size);

            // setup axis labels
            if (m_maximized)
            {
                RadChart1.DefaultView.ChartArea.AxisX.Title = null;
                RadChart1.DefaultView.ChartArea.AxisY.Title = null;
                // Cleared before SetAxisStyle so the smaller 10 pt labels are produced.
                m_maximized = false;

            // refresh to ensure titles appear correctly
            string axisStyleStr;
            string labelStyleStr;
                if (m_definitionMgr.Definition.PerCellColorScheme && ((StatisticCell)m_graphCell).ColourScheme != null)
                {
                    SetAxisStyle(((StatisticCell)m_graphCell).ColourScheme.ForegroundColor, out axisStyleStr, out labelStyleStr);
                }
                else
                {
                    SetAxisStyle(m_brushSet.ForeSolidBrush.Color, out axisStyleStr, out labelStyleStr);
                }

                RadChart1.DefaultView.ChartArea.AxisX.AxisStyles.AxisLineStyle = RadChart1.DefaultView.ChartArea.AxisY.AxisStyles.AxisLineStyle = GraphicsStyleManager.CreateStyle(axisStyleStr);
                RadChart1.DefaultView.ChartArea.AxisX.AxisStyles.ItemLabelStyle = RadChart1.DefaultView.ChartArea.AxisY.AxisStyles.ItemLabelStyle = GraphicsStyleManager.CreateStyle(labelStyleStr);
            }
        }

        /// <summary>
        /// Handles a drag drop. Casts a queue or statistic record being dragged. 
        /// Other forms of data are not recognized. Returns true if successfully 
        /// handled, else false.
        /// </summary>
        /// <param name="item">Dragged item</param>
        /// <param name="mousePoint">Point at which the item was dropped onto the cell</param>
        /// <param name="failureMessage">Failure message to display on unsuccessful handling</param>
        /// <returns>True if handled successfully, false otherwise</returns>
        public bool HandleDragDrop(DragDropItem item, Point mousePoint, out string failureMessage)
        {
            failureMessage = null;
            string displayName = string.Empty;

            // remove statistic
            if (m_state == CellState.Attached)
            {
                StatisticUpdateManager.RemoveStatistic((QueueStatisticCell)m_graphCell);
            }

            // update data by item being dropped...
            if (item.Type == DragDropItem.DragDropItemType.Queue)
            {
                // queue based stats must have a queue only
                if (item.Id == 0 && ((StatisticCell)m_graphCell).StatisticId != 0 && !BusinessLogic.Statistic.HasSystemScopeGroup(((StatisticCell)m_graphCell).StatisticId))
                {
                    failureMessage = LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12"); // "Unable to display this statistic. You must have all system access to add this statistic."
                    if (m_state == CellState.Attached)
                    {
                        StatisticUpdateManager.AddStatistic(m_graphCell);
                    }
                    return false;
                }
                
                // all other stat types need a queue
                m_definitionMgr.Lock();
                m_graphCell.QueueId = item.Id;
                m_graphCell.QueueTitle = string.Empty;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();

                // update title
                m_queueName = Queue.GetName(m_graphCell.QueueId, m_graphCell.QueueTitle);
                displayName = m_queueName;

                // update state
                switch (m_state)
                {
                    case CellState.Waiting:
                    case CellState.Attached:
                        m_state = CellState.Attached;
                        displayName = m_queueName;
                        if (!string.IsNullOrEmpty(m_statisticName))
                        {
                            displayName += " / " + m_statisticName;
                        }
                        break;
                    default:
                        m_state = CellState.Ready;
                        break;
                }
            }

            if (item.Type == DragDropItem.DragDropItemType.QueueStatistic)
            {
                // queue based stats must have a queue only
                if (m_graphCell.QueueId == 0 && !BusinessLogic.Statistic.HasSystemScopeGroup(item.Id))
                {
                    failureMessage = LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12"); // "Unable to display this statistic. You must have all system access to see this queue."
                    if (m_state == CellState.Attached)
                    {
                        StatisticUpdateManager.AddStatistic(m_graphCell);
                    }
                    return false;
                }
                
                // all other stat types need a queue
                m_definitionMgr.Lock();
                m_graphCell.StatisticTitle = string.Empty;
                m_graphCell.StatisticId = item.Id;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();

                // update title
                m_statisticName = BusinessLogic.Statistic.GetName(m_graphCell.StatisticId, m_graphCell.StatisticTitle);
                displayName = m_statisticName;

                // update state
                switch (m_state)
                {
                    case CellState.Ready:
                    case CellState.Attached:
                        m_state = CellState.Attached;
                        displayName = m_queueName;
                        if (!string.IsNullOrEmpty(m_statisticName))
                        {
                            displayName += " / " + m_statisticName;
                        }
                        break;
                    default:
                        m_state = CellState.Waiting;
                        break;
                }
            }

            if (item.Type == DragDropItem.DragDropItemType.AgentStatistic)
            {
                failureMessage = LocalizationHelper.GetStringResource("WALLBOARD_ERROR_16"); // "Unable to display this statistic. You cannot drag and drop an Agent onto this cell type."
                if (m_state == CellState.Attached)
                {
                    StatisticUpdateManager.AddStatistic(m_graphCell);
                }
                return false;
            }

            WatermarkedTextBox textBox = RadChart1.DefaultView.ChartTitle.Content as WatermarkedTextBox;
            if (textBox != null)
            {
                textBox.Text = displayName;
            }
            // Reassigning the same content object refreshes the title.
            RadChart1.DefaultView.ChartTitle.Content = textBox;

            // handle statistic update
            if (m_state == CellState.Attached)
            {
                // update whether internal cause/external cause call or both.
                m_definitionMgr.Lock();
                // Each new assignment starts with the statistic's default call scope. Scope is
                // only changed later through the settings dialog.
                m_graphCell.CallScope = BusinessLogic.Statistic.GetDefaultScope(m_graphCell.StatisticId);
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();

                // update controls
                SettingsMenuItem.IsEnabled = true;
                ResetGraphMenuItem.IsEnabled = true;
                IntervalSettings.Visibility = Visibility.Visible;

                // reset/empty out chart
                if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
                {
                    // clear all data series and force a repaint
                    ClearSeries(RadChart1.DefaultView.ChartArea.DataSeries[0]);

                    // update for new values
                    CalculatePollInterval();
                }
                else
                {
                    throw new WallboardException("Invalid chart series");
                }

                // Registered only after the series is cleared and the poll cycle reset, so the
                // first update starts a fresh graph.
                StatisticUpdateManager.AddStatistic(m_graphCell);

                // set watermark
                if (textBox != null)
                {
                    textBox.WatermarkTemplate = Application.Current.Resources["TextWatermark"] as DataTemplate;
                    textBox.Watermark = LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_1"); // "Click here to name this graph"
                }
                RadChart1.DefaultView.ChartArea.NoDataString = String.Empty;

                // setup labels in GraphCellSettings
                m_graphCellSettings1.Setup(m_definitionMgr, m_timeFrame, m_sampleRate, m_maximumPoints, m_graphCell, m_culture);
            }

            return true;
        }

        /// <summary>
        /// Close the cell
        /// </summary>
        public void Close(CloseReason reason)
        {
            // remove statistic
            StatisticUpdateManager.RemoveStatistic((QueueStatisticCell)m_graphCell);
            
            // remove events
            WatermarkedTextBox textBox = RadChart1.DefaultView.ChartTitle.Content as WatermarkedTextBox;
            if (textBox != null)
            {
                textBox.LostFocus -= TitleBox_LostFocus;
                textBox.GotFocus -= TitleBox_GotFocus;
                textBox.Close();
            }

            // breaks graph cell settings events
            m_graphCellSettings1.GraphCellSettingsChanged -= GraphCellSettings_GraphCellSettingsChanged;
            m_graphCellSettings1.ColorSchemeChanged -= GraphCellSettings_ColorSchemeChanged;

            // hide window and close in case it's opened/lingering (deletion of 
            // misconfigured cell)
            m_graphCellSettings1.Hide();
            m_graphCellSettings1.CloseWindow();
        }

        /// <summary>
        /// Called just before the cell is closed; gives the cell a chance to signal the main page that it 
        /// does not wish to be closed and the user should be prompted for input. If the cell does not 
        /// approve the close, the return string is used as the 
        /// </summary>
        /// <returns>Approval status, or the string to prompt a user with to approve closing.</returns>
        public string BeforeClose()
        {
            return string.Empty;
        }

        /// <summary>
        /// Set colours of cell.
        /// </summary>
        /// <param name="brushSet">Colour brushes</param>
        public void SetColor(BrushSet brushSet)
        {
            m_brushSet = brushSet;
            if (!m_loaded)
            {
                return;
            }

            // global brush change
            if (!m_definitionMgr.Definition.PerCellColorScheme || ((StatisticCell)m_graphCell).ColourScheme == null)
            {
                // change live graph title colours
                Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction func = new Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction(SetAxisColor);
                Galdevia.SBCC.Foundation.ThreadingUtility.ExecuteUIFunction(this, func, m_brushSet.ForeSolidBrush, COLOR_CHANGE_DURATION_MS);
            }
            
            // change cell settings if active
            if (m_state == CellState.Attached)
            {
                m_graphCellSettings1.Setup(m_definitionMgr, m_timeFrame, m_sampleRate, m_maximumPoints, m_graphCell, m_culture);
            }    
        }
        #endregion

        #region Initialization Events
        /// <summary>
        /// Initialize graph and background colour.
        /// </summary>
        private void RadChart_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, for example when the cell is re-parented, and the
            // chart must be built only once.
            if (!m_loaded)
            {
                // Custom queue title with a queue and statistic set: only the queue name is
                // resolved from the title, and m_statisticName stays unset until a statistic is
                // dropped.
                if (!string.IsNullOrEmpty(m_graphCell.QueueTitle) && m_graphCell.QueueId > -1 && m_graphCell.StatisticId > 0)
                {
                    m_queueName = Queue.GetName(m_graphCell.QueueTitle);
                }
                else
                {
                    m_statisticName = BusinessLogic.Statistic.GetName(m_graphCell.StatisticId, m_graphCell.StatisticTitle);
                    m_queueName = Queue.GetName(m_graphCell.QueueId, m_graphCell.QueueTitle);
                }
                
                // get basic settings
                m_timeFrame = (int)Math.Floor(m_graphCell.TimeFrame);
                m_sampleRate = (int)Math.Floor(m_graphCell.SampleRate);

                // Must run before m_loaded is set. Methods guarded by m_loaded assume the title
                // text box and the single data series already exist.
                CreateChart();
                m_loaded = true;

                // check if a statistic is present
                if (m_graphCell.StatisticId > 0)
                {
                    // Statistic without a queue is Waiting. A queue id of -1 or less means no
                    // queue; a non-negative id completes the pair and the cell attaches straight
                    // away.
                    m_state = CellState.Waiting;

                    // part two of loading, rebuilding the statistic in a loaded layout...
                    if (m_graphCell.QueueId > -1)
                    {
                        m_state = CellState.Attached;

                        // update controls
                        StatisticUpdateManager.AddStatistic(m_graphCell);
                        SettingsMenuItem.IsEnabled = true;
                        ResetGraphMenuItem.IsEnabled = true;
                        IntervalSettings.Visibility = Visibility.Visible;

                        // setup labels in GraphCellSettings
                        m_graphCellSettings1.Setup(m_definitionMgr, m_timeFrame, m_sampleRate, m_maximumPoints, m_graphCell, m_culture);
                    }
                }
                else if (m_graphCell.QueueId > -1)
                {
                    // Queue without a statistic is Ready, waiting for a statistic drop.
                    m_state = CellState.Ready;
                }
                // otherwise not loaded state is fine, leave as is.

                // update highlight
                if (m_graphCell.Highlighted)
                {
                    HighlightMenuItem.IsChecked = true;
                    // Applied without writing back, since the value came from the definition.
                    SetHighlight(false, true);
                }

                // colour override
                if (!m_colourScheme && m_definitionMgr.Definition.PerCellColorScheme && ((StatisticCell)m_graphCell).ColourScheme != null)
                {
                    // set the overall look and feel based on the graph cell definition
                    IntervalSettings.Foreground = new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.ForegroundColor);
                    TextBox textBox = RadChart1.DefaultView.ChartTitle.Content as TextBox;
                    if (textBox != null)
                    {
                        textBox.Foreground = IntervalSettings.Foreground;
                    }

                    // animate colour change on axis
                    Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction func = new Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction(SetAxisColor);
                    Galdevia.SBCC.Foundation.ThreadingUtility.ExecuteUIFunction(this, func, new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.ForegroundColor), COLOR_CHANGE_DURATION_MS);

                    // set manual background
                    if (m_highlighted)
                    {
                        m_mainServices.SetManualBackground(this, new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.BackgroundColor));
                    }
                    else
                    {
                        m_mainServices.SetManualBackground(this,
                            GraphicsStyleManager.CreateLinearFillBrush(((StatisticCell)m_graphCell).ColourScheme.BackgroundColor,
                                                                       m_definitionMgr.Definition.BackgroundColorRange.EndColor));
                    }

                    // appearance of series
                    if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
                    {
                        DataSeries series = RadChart1.DefaultView.ChartArea.DataSeries[0];
                        series.Definition.Appearance.Fill = GraphicsStyleManager.CreateLinearFillBrush(m_definitionMgr.Definition.BackgroundColorRange.EndColor,
                            ((StatisticCell)m_graphCell).ColourScheme.BackgroundColor);
                        series.Definition.Appearance.Stroke = new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.BackgroundColor);
                        series.Definition.Appearance.PointMark.Fill = IntervalSettings.Foreground;
                        series.Definition.Appearance.PointMark.Stroke = IntervalSettings.Foreground;
                    }
                    m_colourScheme = true;
                }

                // make chart visible
                RadChart1.Opacity = 1.0d;
            }
        }
        #endregion

        #region Menu Events
        /// <summary>
        /// Highlight/Un-highlight the cell
        /// </summary>
        private void Highlight_Click(object sender, RoutedEventArgs e)
        {
            // The menu item is checkable, so IsChecked already holds the new state. The definition
            // is updated as well.
            SetHighlight(true, HighlightMenuItem.IsChecked);
        }

        /// <summary>
        /// Show/Hide point marks 
        /// </summary>
        private void PointMarks_Click(object sender, RoutedEventArgs e)
        {
            if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
            {
                bool pointMarks = PointMarksMenuItem.IsChecked;
                DataSeries series = RadChart1.DefaultView.ChartArea.DataSeries[0];

                // Bar graphs have no point marks, but the flag is still saved for them.
                switch (m_graphCell.GraphType)
                {
                    case GraphType.Area:
                        if (series.Definition is AreaSeriesDefinition)
                        {
                            (series.Definition as AreaSeriesDefinition).ShowPointMarks = pointMarks;
                        }
                        else
                        {
                            throw new WallboardException("Invalid chart series definition type");
                        }
                        break;
                    case GraphType.Line:
                        if (series.Definition is LineSeriesDefinition)
                        {
                            (series.Definition as LineSeriesDefinition).ShowPointMarks = pointMarks;
                        }
                        else
                        {
                            throw new WallboardException("Invalid chart series definition type");
                        }
                        break;
                }

                m_definitionMgr.Lock();
                m_graphCell.PointMarks = pointMarks;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();
            }
            else
            {
                throw new WallboardException("Invalid chart series");
            }
        }

        /// <summary>
        /// Reset values in the graph.
        /// </summary>
        private void ResetGraph_Click(object sender, RoutedEventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Handle settings change by updating graph and data as necessary
        /// </summary>
        private void GraphCellSettings_GraphCellSettingsChanged(object sender, GraphCellSettings.GraphCellSettingsEventsArg e)
        {
            // handles timeframe or sample rate change
            if (m_timeFrame != e.TimeFrame || m_sampleRate != e.SampleRate)
            {
                m_timeFrame = e.TimeFrame;
                m_sampleRate = e.SampleRate;

                CalculatePollInterval();

                // update record
                m_definitionMgr.Lock();
                m_graphCell.TimeFrame = m_timeFrame;
                m_graphCell.SampleRate = m_sampleRate;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();

                // clear the series
                if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
                {
                    ClearSeries(RadChart1.DefaultView.ChartArea.DataSeries[0]);
                }
                else
                {
                    throw new WallboardException("Invalid chart series");
                }
            }

            // calculate scope of statistics to display
            CallScope cs = CallScope.None;
            // Scope flags combine: both set gives Both, one set gives that scope, neither gives
            // None.
            if (e.ExternalScope)
            {
                cs = CallScope.External;
            }
            if (e.InternalScope)
            {
                if (CallScope.External == cs)
                {
                    cs = CallScope.Both;
                }
                else
                {
                    cs = CallScope.Internal;
                }
            }

            // handles cause and scope
            if (cs != m_graphCell.CallScope)
            {
                // remove statistic and update statistic with scope
                StatisticUpdateManager.RemoveStatistic((QueueStatisticCell)m_graphCell);
                m_definitionMgr.Lock();
                m_graphCell.CallScope = cs;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();
                StatisticUpdateManager.AddStatistic((QueueStatisticCell)m_graphCell);

                // reset/empty out chart
                if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
                {
                    // clear all data series and force a repaint
                    ClearSeries(RadChart1.DefaultView.ChartArea.DataSeries[0]);

                    // update for new values
                    CalculatePollInterval();
                }
                else
                {
                    throw new WallboardException("Invalid chart series");
                }

                // setup labels in GraphCellSettings
                m_graphCellSettings1.Setup(m_definitionMgr, m_timeFrame, m_sampleRate, m_maximumPoints, m_graphCell, m_culture);
            }
        }

        /// <summary>
        /// Displays statistic settings.
        /// </summary>
        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            m_graphCellSettings1.ShowWindow();
        }

        /// <summary>
        /// Handle enabled/disabling of the settings button.
        /// </summary>
        private void ContextMenu_OpenedClosed(object sender, RoutedEventArgs e)
        {
            if (CellState.Attached == m_state)
            {
                // disable statistics settings dialog if a dialog is already open
                SettingsMenuItem.IsEnabled = !DialogWindow.DialogOpen;
            }
        }
        #endregion

        #region Other Events
        /// <summary>
        /// Updates an original title.
        /// </summary>
        private void TitleBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                m_definitionMgr.Lock();
                // The edited title is saved as QueueTitle. RadChart_Loaded uses a non-empty
                // QueueTitle as the queue display name.
                m_graphCell.QueueTitle = textBox.Text;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();
            }
            else
            {
                throw new WallboardException("Invalid chart title content encountered");
            }
        }

        /// <summary>
        /// Exits full screen. Touch-screen null pointer exception fix. Do not remove.
        /// </summary>
        private static void TitleBox_GotFocus(object sender, RoutedEventArgs e)
        {
            Application.Current.Host.Content.IsFullScreen = false;
        }

        /// <summary>
        /// The color scheme assigned to the cell has changed.
        /// </summary>
        private void GraphCellSettings_ColorSchemeChanged(object sender, EventArgs e)
        {
            // colour overide
            if (((StatisticCell)m_graphCell).ColourScheme != null)
            {
            // set the overall look and feel based on the graph cell definition
            IntervalSettings.Foreground = new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.ForegroundColor);
            TextBox textBox = RadChart1.DefaultView.ChartTitle.Content as TextBox;
            if (textBox != null)
            {
                textBox.Foreground = IntervalSettings.Foreground;
            }

            // animate colour change on axis
            Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction func = new Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction(SetAxisColor);
            Galdevia.SBCC.Foundation.ThreadingUtility.ExecuteUIFunction(this, func, new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.ForegroundColor), COLOR_CHANGE_DURATION_MS);

            // set manual background
            if (m_highlighted)
            {
                m_mainServices.SetManualBackground(this, new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.BackgroundColor));
            }
            else
            {
                m_mainServices.SetManualBackground(this,
                    GraphicsStyleManager.CreateLinearFillBrush(((StatisticCell)m_graphCell).ColourScheme.BackgroundColor, m_definitionMgr.Definition.BackgroundColorRange.EndColor));
            }

            // appearance of series
            if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
            {
                DataSeries series = RadChart1.DefaultView.ChartArea.DataSeries[0];
                series.Definition.Appearance.Fill = GraphicsStyleManager.CreateLinearFillBrush(m_definitionMgr.Definition.BackgroundColorRange.EndColor,
                    ((StatisticCell)m_graphCell).ColourScheme.BackgroundColor);
                series.Definition.Appearance.Stroke = new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.BackgroundColor);
                series.Definition.Appearance.PointMark.Fill = IntervalSettings.Foreground;
                series.Definition.Appearance.PointMark.Stroke = IntervalSettings.Foreground;
            }
            }
            else
            {
                // null, so set default colour scheme
                // set the overall look and feel based on the graph cell and background color definition
                m_mainServices.SetManualBackground(this, m_brushSet.BackBrush);
                IntervalSettings.Foreground = m_brushSet.ForeSolidBrush;
                TextBox textBox = RadChart1.DefaultView.ChartTitle.Content as TextBox;
                if (textBox != null)
                {
                    textBox.Foreground = IntervalSettings.Foreground;
                }

                // animate colour change on axis
                Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction func = new Galdevia.SBCC.Foundation.ThreadingUtility.UIFunction(SetAxisColor);
                Galdevia.SBCC.Foundation.ThreadingUtility.ExecuteUIFunction(this, func, m_brushSet.ForeSolidBrush, COLOR_CHANGE_DURATION_MS);

                // appearance of series
                if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
                {
                    DataSeries series = RadChart1.DefaultView.ChartArea.DataSeries[0];
                    series.Definition.Appearance.Fill = m_brushSet.ReverseBackBrush;
                    series.Definition.Appearance.Stroke = m_brushSet.BackSolidBrush;
                    series.Definition.Appearance.PointMark.Fill = m_brushSet.ForeSolidBrush;
                    series.Definition.Appearance.PointMark.Stroke = m_brushSet.ForeSolidBrush;
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Create chart and set it's properties
        /// </summary>
        private void CreateChart()
        {
            // remove background, whatever it is set to
            RadChart1.Background = new SolidColorBrush(Colors.Transparent);

            // setup chart title
            WatermarkedTextBox textBox = new WatermarkedTextBox();
            // Each title box gets its own random name, so several graph cells can coexist without
            // XAML name clashes.
            textBox.Name = VisualControlTreeUtility.GetRandomName<WatermarkedTextBox>();
            
            // queue name is available
            if (!string.IsNullOrEmpty(m_queueName))
            {
                textBox.Text = m_queueName;
                
                // include statistic if available
                if (!string.IsNullOrEmpty(m_statisticName))
                {
                    textBox.Text += " / " + m_statisticName;
                }

                textBox.WatermarkTemplate = Application.Current.Resources["TextWatermark"] as DataTemplate;
                textBox.Watermark = LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_1"); // "Click here to name this graph"
            }
            else if (!string.IsNullOrEmpty(m_statisticName))
            {
                textBox.Text = m_statisticName;
            }

            textBox.Style = Application.Current.Resources["TextStyleGraphTitle"] as Style;
            textBox.FontFamily = new FontFamily(m_definitionMgr.Definition.FontFamilyName);
            textBox.Foreground = m_brushSet.ForeSolidBrush;
            textBox.LostFocus += TitleBox_LostFocus;
            textBox.GotFocus += TitleBox_GotFocus;

            // update interval settings textblock
            IntervalSettings.Style = Application.Current.Resources["TextStyleGraphAxis"] as Style;
            IntervalSettings.FontFamily = new FontFamily(m_definitionMgr.Definition.FontFamilyName);
            IntervalSettings.Foreground = m_brushSet.ForeSolidBrush;

            // set title attributes for chart
            ChartTitle title = new ChartTitle();
            title.Content = textBox;
            RadChart1.DefaultView.ChartTitle = title;

            // set estimated text size (based on 750 width standard)
            RadChart1.DefaultView.ChartArea.NoDataString = string.Empty;

            // setup axis labels
            RadChart1.DefaultView.ChartArea.AxisX.AutoRange = false;
            RadChart1.DefaultView.ChartArea.AxisX.IsDateTime = true;
            RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "HH:mm:ss";
            RadChart1.DefaultView.ChartArea.AxisX.LayoutMode = AxisLayoutMode.Between;

            // figure out the correct axis label style to use
            string axisStyleStr;
            string labelStyleStr;
            SetAxisStyle(m_brushSet.ForeSolidBrush.Color, out axisStyleStr, out labelStyleStr);
            RadChart1.DefaultView.ChartArea.AxisX.AxisStyles.AxisLineStyle = RadChart1.DefaultView.ChartArea.AxisY.AxisStyles.AxisLineStyle = GraphicsStyleManager.CreateStyle(axisStyleStr);
            RadChart1.DefaultView.ChartArea.AxisX.AxisStyles.ItemLabelStyle = RadChart1.DefaultView.ChartArea.AxisY.AxisStyles.ItemLabelStyle = GraphicsStyleManager.CreateStyle(labelStyleStr);
            
            // fast animations!
            RadChart1.AnimationSettings.ItemAnimationDuration = TimeSpan.FromMilliseconds(0);
            RadChart1.AnimationSettings.ItemDelay = TimeSpan.FromMilliseconds(0);
            RadChart1.AnimationSettings.DefaultSeriesDelay = TimeSpan.FromMilliseconds(0);
            RadChart1.AnimationSettings.TotalSeriesAnimationDuration = TimeSpan.FromMilliseconds(0);

            // local chart animations, while remaining against legend
            RadChart1.DefaultView.ChartArea.EnableAnimations = false;
            RadChart1.DefaultView.ChartArea.EnableStripLinesAnimation = false;
            RadChart1.DefaultView.ChartArea.EnableTransitionAnimations = false;

            // Increase the width of the bar series to occupy 80 percent
            // of the available space for each data point 
            RadChart1.DefaultView.ChartArea.ItemWidthPercent = 80;
            RadChart1.DefaultView.ChartArea.Margin = new Thickness(10, 0, 20, 0);

            // get rid of legend
            RadChart1.DefaultView.ChartLegend.Visibility = Visibility.Collapsed;
            RadChart1.DefaultView.ChartLegend.Width = 0;
            RadChart1.DefaultView.ChartLegend.Background = new SolidColorBrush(Colors.Transparent);
            RadChart1.DefaultView.ChartLegend.BorderThickness = new Thickness(0); // Legend border

            // no sampling done
            RadChart1.SamplingSettings.SamplingThreshold = 0;

            // create a default series
            DataSeries series = new DataSeries();
            // SetupSeries calls SetSeriesType, which may fill default settings, so
            // CalculatePollInterval has to come after it.
            SetupSeries(series);
            
            // add
            RadChart1.DefaultView.ChartArea.DataSeries.Add(series);
            CalculatePollInterval();
        }

        /// <summary>
        /// Setup a series
        /// </summary>
        /// <param name="series">Series</param>
        private void SetupSeries(DataSeries series)
        {
            // appearance of series
            SetSeriesType(series);
            // Brushes mirror RefreshPerCellColours. The fill runs from the global end colour to
            // the cell colour, the reverse of the cell background gradient.
            if (m_definitionMgr.Definition.PerCellColorScheme && ((StatisticCell)m_graphCell).ColourScheme != null)
            {
                series.Definition.Appearance.Fill = GraphicsStyleManager.CreateLinearFillBrush(m_definitionMgr.Definition.BackgroundColorRange.EndColor,
                    ((StatisticCell)m_graphCell).ColourScheme.BackgroundColor);
                series.Definition.Appearance.Stroke = new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.BackgroundColor);
                series.Definition.Appearance.PointMark.Fill = new SolidColorBrush(((StatisticCell)m_graphCell).ColourScheme.ForegroundColor);
                series.Definition.Appearance.PointMark.Stroke = series.Definition.Appearance.PointMark.Fill;
            }
            else
            {
                series.Definition.Appearance.Fill = m_brushSet.ReverseBackBrush;
                series.Definition.Appearance.Stroke = m_brushSet.BackSolidBrush;
                series.Definition.Appearance.PointMark.Fill = m_brushSet.ForeSolidBrush;
                series.Definition.Appearance.PointMark.Stroke = m_brushSet.ForeSolidBrush;
            }
            series.Definition.Appearance.PointMark.Shape = MarkerShape.Circle;
            series.Definition.ShowItemLabels = false;
            series.Definition.ShowItemToolTips = false;
        }

        /// <summary>
        /// Starts a new chart series with the oldest points truncated from the series
        /// </summary>
        /// <param name="series">Old series</param>
        /// <param name="shuffle">Number of samples to shuffle</param>
        /// <returns>Cloned series with everything intact except for the oldest point</returns>
        private DataSeries ShuffleChart(RadObservableCollection<DataPoint> series, int shuffle)
        {
            // Copies every point except the first 'shuffle' ones (the oldest) into a freshly
            // styled series. Example: with 180 points and shuffle = 3, points 3 to 179 are copied,
            // leaving 177. If shuffle is at least the point count, the loop does not run and the
            // new series starts empty.
            DataSeries dataSeries = new DataSeries();
            SetupSeries(dataSeries);

            // add all points but the oldest...
            for (int i = 0; i < series.Count - shuffle; ++i)
            {
                dataSeries.Add(series[i + shuffle]);
            }

            return dataSeries;
        }

        /// <summary>
        /// Recalculate the poll interval using the settings.
        /// </summary>
        private void CalculatePollInterval()
        {
            // Derives the graph geometry from the settings and restarts the poll cycle. Worked
            // example with the line defaults (time frame 1800 s, sample rate 10 s): plot points =
            // round(1800 / 10) = 180, then the poll interval = round(1800 / 180) = 10 s. That is
            // divided by UpdateIntervalSeconds, so with a 5 s update interval a point is plotted
            // on every 2nd update. The sample rate is kept at or above UpdateIntervalSeconds and a
            // multiple of it elsewhere, so the final division is normally a whole number.
            m_plotPoints = (int)Math.Round((double)m_timeFrame / m_sampleRate);
            m_pollInterval = (int)Math.Round((double)m_timeFrame / m_plotPoints);
            m_pollInterval = (int)Math.Round((double)m_pollInterval / StatisticUpdateManager.UpdateIntervalSeconds);
            // Counter 0 with m_firstPoll set makes UpdateStatistic skip the very first update and
            // plot on the second. After that it plots on every m_pollInterval-th update.
            m_pollCounter = 0;
            m_firstPoll = true;

            // set label for interval settings for graph
            System.Text.StringBuilder label = new System.Text.StringBuilder();
            label.AppendFormat("{0}{1:F0} / {2}{3:F0} / {4}{5:F0}", m_labelTimeFrame, (int)m_timeFrame, m_labelSampleRate, (int)m_sampleRate, m_labelPlotPoints, (int)m_plotPoints);
            IntervalSettings.Text = label.ToString();

            // set tool tip for same label
            label = new System.Text.StringBuilder();
            label.AppendFormat("{0} {1:F0} / {2} {3:F0} / {4} {5:F0}", m_labelTimeFrameFull, (int)m_timeFrame, m_labelSampleRateFull, (int)m_sampleRate, m_labelPlotPointsFull, (int)m_plotPoints);
            ToolTipService.SetToolTip(IntervalSettings, label.ToString());
        }

        /// <summary>
        /// Sets the text size based on the size.
        /// </summary>
        /// <param name="size">Size</param>
        private void SetTextSize(Size size)
        {
            if (!m_loaded)
            {
                return;
            }

            // reset text based on size, then reapply size
            double fontSize = GraphicsStyleManager.GetFontSize(size, RESIZE_FONT_SIZE, RESIZE_WIDTH, true, RowSpan, ColumnSpan, m_definitionMgr.Definition.AspectRatio);
            
            TextBox textBox = RadChart1.DefaultView.ChartTitle.Content as TextBox;
            if (textBox != null)
            {
                if (m_animateTextSize)
                {
                    StoryboardCreator.AnimateSimpleDoubleProperty(textBox, Control.FontSizeProperty, "(Control.FontSize)", fontSize, RESIZE_TEXT_DURATION_MS);
                }
                else
                {
                    textBox.FontSize = fontSize;
                }
            }
            else
            {
                throw new WallboardException("Invalid chart title content encountered");
            }

            // The interval text is half the title size (RESIZE_INTERVAL_TEXT = 2). Example: a 24
            // pt title gives 12 pt interval text.
            IntervalSettings.FontSize = fontSize / RESIZE_INTERVAL_TEXT;
        }

        /// <summary>
        /// Set type of series.
        /// </summary>
        private void SetSeriesType(DataSeries series)
        {
            switch (m_graphCell.GraphType)
            {
                case GraphType.Area:
                    AreaSeriesDefinition areaSeries = new AreaSeriesDefinition();
                    series.Definition = areaSeries;
                    areaSeries.ShowPointMarks = m_graphCell.PointMarks;
                    areaSeries.PointMarkItemStyle = Application.Current.Resources["CustomPointStyle"] as Style;
                    PointMarksMenuItem.IsEnabled = true;
                    PointMarksMenuItem.IsChecked = m_graphCell.PointMarks;

                    // Area graphs share the line point limit, but their defaults are taken from
                    // the line constants as well.
                    m_maximumPoints = MAXIMUM_POINTS_LINE;

                    // init settings if new
                    if (m_timeFrame == 0 && m_sampleRate == 0)
                    {
                        m_timeFrame = DEFAULT_TIME_FRAME_LINE;
                        m_sampleRate = DEFAULT_SAMPLE_RATE_LINE;
                    }

                    break;
                case GraphType.Bar:
                    BarSeriesDefinition barSeries = new BarSeriesDefinition();
                    series.Definition = barSeries;
                    PointMarksMenuItem.IsEnabled = false;
                    PointMarksMenuItem.IsChecked = false;
                    // Bar graphs cap at far fewer points and default to a 60 s sample rate. The
                    // point-marks menu is disabled because bar series have no point marks.
                    m_maximumPoints = MAXIMUM_POINTS_BAR;

                    // init settings if new
                    if (m_timeFrame == 0 && m_sampleRate == 0)
                    {
                        m_timeFrame = DEFAULT_TIME_FRAME_BAR;
                        m_sampleRate = DEFAULT_SAMPLE_RATE_BAR;
                    }

                    break;
                case GraphType.Line:
                    LineSeriesDefinition lineSeries = new LineSeriesDefinition();
                    series.Definition = lineSeries;
                    lineSeries.ShowPointMarks = m_graphCell.PointMarks;
                    lineSeries.PointMarkItemStyle = Application.Current.Resources["CustomPointStyle"] as Style;
                    // Line graphs alone get a thicker stroke, since they have no fill to make them
                    // visible.
                    lineSeries.Appearance.StrokeThickness = 2;
                    PointMarksMenuItem.IsEnabled = true;
                    PointMarksMenuItem.IsChecked = m_graphCell.PointMarks;
                    m_maximumPoints = MAXIMUM_POINTS_LINE;

                    // init settings if new
                    if (m_timeFrame == 0 && m_sampleRate == 0)
                    {
                        m_timeFrame = DEFAULT_TIME_FRAME_LINE;
                        m_sampleRate = DEFAULT_SAMPLE_RATE_LINE;
                    }

                    break;
                default:
                    // GraphType values other than Area, Bar and Line are rejected. The rest of the
                    // class assumes one of these three series definitions.
                    throw new WallboardException("Invalid chart series type");
            }

            // max sample rate
            if (m_sampleRate < StatisticUpdateManager.UpdateIntervalSeconds)
            {
                m_sampleRate = StatisticUpdateManager.UpdateIntervalSeconds;
                m_definitionMgr.Lock();
                m_graphCell.TimeFrame = m_timeFrame;
                m_graphCell.SampleRate = m_sampleRate;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();
                return;
            }
            
            // indivisible sample rate (round up)
            if (m_sampleRate % StatisticUpdateManager.UpdateIntervalSeconds != 0)
            {
                // less than 1 is bad (rounded to 0), also we know it's divisible by at least 1
                m_sampleRate = StatisticUpdateManager.UpdateIntervalSeconds * (int)Math.Round((double)m_sampleRate / StatisticUpdateManager.UpdateIntervalSeconds);
                m_definitionMgr.Lock();
                m_graphCell.TimeFrame = m_timeFrame;
                m_graphCell.SampleRate = m_sampleRate;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();
                return;
            }
        }

        /// <summary>
        /// Sets up localized UI
        /// </summary>
        private void SetupLocalizedUI()
        {
            SettingsMenuItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_1") + LocalizationHelper.GetStringResource("WALLBOARD_POSTDIALOG"); // "Settings ..."
            HighlightMenuItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_2"); // "Highlight"
            ResetGraphMenuItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_3"); // "Reset Graph"
            PointMarksMenuItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_4"); // "Point Marks"

            m_labelTimeFrame = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_TIMEFRAME"); // "T"
            m_labelSampleRate = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_SAMPLERATE"); // "S"
            m_labelPlotPoints = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_POINTS"); // "P"
            m_labelTimeFrameFull = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_31") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR"); // "Time Frame (s)"
            m_labelSampleRateFull = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_32") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR"); // "Sample Rate (s)"
            m_labelPlotPointsFull = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_33") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR"); // "Plot Points"
        }

        /// <summary>
        /// Animate the color change of the axis.
        /// </summary>
        private void SetAxisColor(object param)
        {
            // The brush arrives as an object through the UI-thread helper, so anything that is not
            // a SolidColorBrush is rejected.
            SolidColorBrush brush = param as SolidColorBrush;
            if (brush != null)
            {
                string axisStyleStr;
                string labelStyleStr;
                SetAxisStyle(brush.Color, out axisStyleStr, out labelStyleStr);
                RadChart1.DefaultView.ChartArea.AxisX.AxisStyles.AxisLineStyle = RadChart1.DefaultView.ChartArea.AxisY.AxisStyles.AxisLineStyle = GraphicsStyleManager.CreateStyle(axisStyleStr);
                RadChart1.DefaultView.ChartArea.AxisX.AxisStyles.ItemLabelStyle = RadChart1.DefaultView.ChartArea.AxisY.AxisStyles.ItemLabelStyle = GraphicsStyleManager.CreateStyle(labelStyleStr);
            }
            else
            {
                throw new WallboardException("Unexpected solid colour brush for graph axis");
            }
        }

        /// <summary>
        /// Gets the output styles in order for the axis and the labels along the axis in that order.
        /// </summary>
        /// <param name="color">Color</param>
        /// <param name="line">Axis style</param>
        /// <param name="label">Label styles</param>
        private void SetAxisStyle(Color color, out string line, out string label)
        {
            // NOTE: Avoid using a template. Template sizes and brushes cannot be changed during runtime and 
            // we want to avoid programaticaly import of styles that may include templates and brushes.
            string colourStr = color.ToString();

            // Styles are built as XAML strings and parsed. Maximized axes use 11 pt labels and
            // restored axes use 10 pt.
            if (m_maximized)
            {
                line = @"<Style xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" TargetType=""Line"">
                            <Setter Property=""Stroke"" Value=""" + colourStr + @""" />
                         </Style>";

                label = @"<Style xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" TargetType=""TextBlock"">
                            <Setter Property=""Foreground"" Value=""" + colourStr + @""" />
                            <Setter Property=""FontFamily"" Value=""Verdana"" />
                            <Setter Property=""FontSize"" Value=""" + ((double)11) + @""" />
                        </Style>";
            }
            else
            {
                line = @"<Style xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" TargetType=""Line"">
                            <Setter Property=""Stroke"" Value=""" + colourStr + @""" />
                         </Style>";

                label = @"<Style xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" TargetType=""TextBlock"">
                            <Setter Property=""Foreground"" Value=""" + colourStr + @""" />
                            <Setter Property=""FontFamily"" Value=""Verdana"" />
                            <Setter Property=""FontSize"" Value=""10"" /> 
                        </Style>";
            }
        }

        /// <summary>
        /// Sets the highlight, with the option to also update the backing record.
        /// </summary>
        /// <param name="updateDefinition">True to update the graph cell definitions, false otherwise</param>
        private void SetHighlight(bool updateDefinition, bool highlighted)
        {
            m_highlighted = highlighted;
            TextBox textBox = RadChart1.DefaultView.ChartTitle.Content as TextBox;
            if (textBox != null)
            {
                if (m_highlighted)
                {
                    textBox.FontWeight = FontWeights.SemiBold;
                }
                else
                {
                    textBox.FontWeight = FontWeights.Normal;
                }

                // change highlight (force check)
                m_mainServices.SetCellHighlight(this, m_highlighted);

                // update main screen, backing graph definition
                if (updateDefinition)
                {
                    m_definitionMgr.Lock();
                    m_graphCell.Highlighted = m_highlighted;
                    m_definitionMgr.Unlock();
                    m_definitionMgr.SetMovableEntriesDirty();
                }
            }
            else
            {
                throw new WallboardException("Invalid chart title content encountered");
            }
        }

        /// <summary>
        /// Update the x and y axis as necessary with the new series.
        /// </summary>
        /// <param name="series">Last series.</param>
        private void UpdateAxis(IList<DataPoint> series)
        {
            // set new min and max for axis
            RadChart1.DefaultView.ChartArea.AxisX.MinValue = series[0].XValue;
            RadChart1.DefaultView.ChartArea.AxisX.MaxValue = series[series.Count - 1].XValue;
            // A single point, or points that share one timestamp, would give a zero step, so the
            // minimum step is used instead.
            if (0 == series[series.Count - 1].XValue - series[0].XValue || 1 == series.Count)
            {
                RadChart1.DefaultView.ChartArea.AxisX.Step = X_AXIS_STEP_MINIMUM;
            }
            else
            {
                // The step is the average point spacing multiplied by (1 + floor(count / 8)),
                // which keeps about 8 labels or fewer. Example: 16 points spanning 150 s have a
                // spacing of 10 s and a factor of 1 + 2 = 3, so the step is 30 s. With 7 points
                // the factor is 1 and every point gets a label.
                RadChart1.DefaultView.ChartArea.AxisX.Step = (double)((series[series.Count - 1].XValue - series[0].XValue) / (series.Count - 1)) *
                                                       (X_AXIS_STEP_MINIMUM + (double)Math.Floor(series.Count / (double)X_AXIS_STEP_COUNT));
            }

            // is Integral? (special case for whole numbers with narrow range)
            if (m_value != null && !m_value.IsFloatingPoint && !m_value.IsPercentage)
            {
                SetIntegerAxis(series);
            }

            // switch to only displaying date if the graph is > 10 minutes (600 seconds)
            if (series.Count * m_sampleRate > X_AXIS_SECONDS_TO_RENDER)
            {
                RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "HH:mm";

                // update label for full screen if not already
                if (m_maximized)
                {
                    RadChart1.DefaultView.ChartArea.AxisX.Title = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_27"); // "Date and Time"
                }
            }
        }

        /// <summary>
        /// Set Axis for Integer Values
        /// </summary>
        private void SetIntegerAxis(IEnumerable<DataPoint> series)
        {
            // get max/min
            double min;
            double max;
            GetMinimumMaximumValues(series, out min, out max);
            if (!Double.IsNaN(min) && !Double.IsNaN(max))
            {
                // give Y a bit of leniency for integer limits, so o-axis isn't too close
                RadChart1.DefaultView.ChartArea.AxisY.AutoRange = false;
                // A flat series, with every value within 1 of the minimum, gets a fixed five-unit
                // window with step 1. Example: min 3 and max 3 give an axis from 3 to 8.
                if (0 == Math.Floor(max - min))
                {
                    RadChart1.DefaultView.ChartArea.AxisY.MinValue = min;
                    RadChart1.DefaultView.ChartArea.AxisY.MaxValue = min + Y_AXIS_STEP_COUNT;
                    RadChart1.DefaultView.ChartArea.AxisY.Step = Y_AXIS_STEP_MINIMUM;
                }
                else
                {
                    // Narrow ranges are widened to Y_AXIS_STEP_COUNT units. Example: min 2 and max
                    // 5 become 2 to 7 with step round(5 / 5) = 1. For min 0 and max 40 the step is
                    // 8.
                    if (max - min < Y_AXIS_STEP_COUNT)
                    {
                        max = min + Y_AXIS_STEP_COUNT; // set range for axis
                    }
                    RadChart1.DefaultView.ChartArea.AxisY.MinValue = min;
                    RadChart1.DefaultView.ChartArea.AxisY.MaxValue = max;
                    RadChart1.DefaultView.ChartArea.AxisY.Step = Math.Round((max - min) / Y_AXIS_STEP_COUNT); // Even step counts

                    // round
                    if (0 == RadChart1.DefaultView.ChartArea.AxisY.Step)
                    {
                        RadChart1.DefaultView.ChartArea.AxisY.Step = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Get the minimum and maximum values from the current series.
        /// </summary>
        private static void GetMinimumMaximumValues(IEnumerable<DataPoint> series, out double min, out double max)
        {
            // NaN marks "no value yet" so the first point always sets both bounds. NaN compares
            // false with everything, which is why the IsNaN test is needed.
            min = Double.NaN;
            max = Double.NaN;

            foreach (DataPoint point in series)
            {
                if (point.YValue < min || Double.IsNaN(min))
                {
                    min = point.YValue;
                }

                if (point.YValue > max || Double.IsNaN(max))
                {
                    max = point.YValue;
                }
            }

            // no data points, so base it on zero
            if (Double.IsNaN(min))
            {
                min = 0;
            }
            if (Double.IsNaN(max))
            {
                max = Y_AXIS_STEP_COUNT;
            }
        }

        /// <summary>
        /// Trim the current series before drawing new points.
        /// </summary>
        private void ClearSeries(RadObservableCollection<DataPoint> series)
        {
            // clear old data
            series.SuspendNotifications();
            series.Clear();
            series.ResumeNotifications();
            // AutoRange is restored before the label format is cleared, so the next value can
            // impose its own range and format. The percentage and integer paths switch AutoRange
            // off again.
            RadChart1.DefaultView.ChartArea.AxisY.AutoRange = true;                   // before resetting default label
            // A null format is the trigger for UpdateStatistic to choose a format from the next
            // value's type.
            RadChart1.DefaultView.ChartArea.AxisY.DefaultLabelFormat = null;          // reset default label
            // A new series starts short again, so the axis goes back to second-level labels.
            // UpdateAxis switches to minutes once the series passes 600 s.
            RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "HH:mm:ss";    // ensure correct default setting

            // switch back to displaying time if full screen
            if (m_maximized)
            {
                RadChart1.DefaultView.ChartArea.AxisX.Title = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_42"); // "Time"
            }
        }

        /// <summary>
        /// Reset the current series and axis.
        /// </summary>
        private void Reset()
        {
            if (RadChart1.DefaultView.ChartArea.DataSeries.Count > 0)
            {
                DataSeries series = RadChart1.DefaultView.ChartArea.DataSeries[0];
                // Clearing is skipped when the series is already empty, but the poll cycle is
                // always restarted, so the new settings apply from the next update.
                if (series.Count > 0)
                {
                    // clear all data series and force a repaint
                    ClearSeries(RadChart1.DefaultView.ChartArea.DataSeries[0]);
                }

                // update for new values
                CalculatePollInterval();
            }
            else
            {
                throw new WallboardException("Invalid chart series");
            }
        }
        #endregion
        
        #region Delay/.Registration Utility Classes
        /// <summary>
        /// Simple data
        /// </summary>
        internal class DelayedPoint
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="x">X-Axis</param>
            /// <param name="y">Y-Axis</param>
            internal DelayedPoint(DateTime x, double y)
            {
                // A buffered sample keeps the time it was taken, so the replayed points are spaced
                // as they were sampled.
                X = x;
                Y = y;
            }

            /// <summary>
            /// X-Axis
            /// </summary>
            internal DateTime X { get; set; }

            /// <summary>
            /// Y-Axis
            /// </summary>
            internal double Y { get; set; }
        }
        #endregion
    }
}
