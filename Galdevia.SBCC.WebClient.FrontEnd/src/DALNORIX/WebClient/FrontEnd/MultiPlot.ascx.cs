/*
 * Renders a dashboard pane that plots one real-time statistic for several queues as an exported
 * chart image, with one series per queue. On the first request, or after the pane definition
 * changes, pre-render chooses the statistic, registers a statistics request for the configured
 * queues, restores the saved chart type and starts a client timer. Pre-render, each timer tick and
 * each image click call UpdateChart, which draws through DrawMultiChart. Each queue's value
 * history lives in session state and is capped at RealtimeDashboard.MaxDataPoints, while the
 * statistic id, registration id and chart type are kept in view state.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Globalization;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class MultiPlot : UserControl, IDashboardPane
    {
        #region Fields

        /// <summary>
        /// View-state keys for the statistic id, the statistics registration id and the chart type;
        /// the matching properties below read and write them so these values survive postbacks.
        /// </summary>
        private const string m_statisticIdStateKey          = "StatisticId";
        private const string m_queueRegistrationIdStateKey  = "QueueRegistrationId";
        private const string m_chartTypeStateKey            = "ChartType";
        /// <summary>
        /// Formatting flags taken from the statistic lookup; as plain fields they reset on every
        /// request, so Page_Load sets them again on postbacks and Page_PreRender sets them on
        /// setup, before any chart is drawn.
        /// </summary>
        private bool m_floatingPoint;
        private bool m_percentage;

        /// <summary>
        /// Prefix of the session key holding each queue's plotted values; the full key appends the
        /// registration id, the queue id and the pane location text, so each registration, queue
        /// and location keeps its own history.
        /// </summary>
        private const string m_sessionPointsKey = "MultiPlotPoints_"; 

        #endregion

        #region Overrides

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Wires Page_Load and Page_PreRender to this control's Load and PreRender events once
            // per instance, after base initialization has run.
            this.Load += new System.EventHandler(Page_Load);
            this.PreRender += new EventHandler(Page_PreRender);
        }

        #endregion

        #region Private Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Only postbacks need the lookup here; on the first request StatisticId is still
                // unset until Page_PreRender chooses it, and Page_PreRender then loads the same
                // flags itself.
                if (IsPostBack)
                {
                    StatLookup statLookup = WebController.ListAllHuntGroupStatistics(true, StatisticId).Find(StatisticId);
                    if (statLookup != null)
                    {
                        this.m_floatingPoint = statLookup.IsFloatingPoint;
                        this.m_percentage = statLookup.IsPercentage;
                    }
                }

                SetUpLocalisedStrings();
            }
            catch (Exception ex)
            {
                // Errors are logged and reported instead of rethrown, so the exception does not
                // propagate out of the event handler.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Setup runs on the first request or when the user changed the pane; ordinary
                // postbacks such as timer ticks skip it and reuse the registration id and chart
                // type kept in view state.
                if (!IsPostBack || PaneDefinitionUpdated)
                {
                    // Only the first configured statistic is used; with none configured, the first
                    // default statistic, current calls waiting, is taken instead.
                    if (PaneDefinition.Statistics.Count > 0)
                    {
                        StatisticId = PaneDefinition.Statistics[0];        
                    }
                    else
                    {
                        StatisticId = DefaultStatistics[0];        
                    }

                    TimePeriod = PaneDefinition.TimePeriod;

                    // Registration must come before ClearChartData, because the session keys it
                    // clears include the registration id this call stores.
                    RegisterQueueStatistics(ViewID, StatisticId);

                    if (!PaneRefreshed)
                    {
                        // state has probably been lost, old points can't be retrieved
                        // blank out session user plot points
                        ClearChartData();
                    }

                    //Update the properties in case we need to do a 
                    //dashboard pane tall render
                    int chartTypeIndex;
                    // PaneProperties holds the text written by ImageChart_Click; everything after
                    // "MultiChartType=" is parsed as an integer, so "MultiChartType=4" gives 4,
                    // and any trailing text makes int.Parse throw into the catch below.
                    if (!string.IsNullOrEmpty(PaneDefinition.PaneProperties))
                    {
                        chartTypeIndex = PaneDefinition.PaneProperties.IndexOf("MultiChartType=");
                        if (-1 != chartTypeIndex)
                        {
                            ChartType = int.Parse(PaneDefinition.PaneProperties.Substring(chartTypeIndex + "MultiChartType=".Length));
                        }
                    }

                    // The timer starts with the initial interval for this pane location;
                    // TimerChart_Tick later switches it to the interval derived from the time
                    // period.
                    TimerChart.Interval = DashboardTimeUtility.CalculateInitialInterval(DashboardPane.Location, RealtimeDashboard.MinimumUpdateIntervalMs);
                    TimerChart.Enabled = true;
                    string scriptToRegisterTimer = "addDashboardTimer('" + TimerChart.ClientID + "');";

                    // The script key includes the control ID, so several instances of this pane on
                    // one page each register their own timer.
                    System.Web.UI.ScriptManager.RegisterStartupScript(Page, GetType(), this.ID + "scriptToRegisterTimer", scriptToRegisterTimer, true);

                    // Reloaded here because StatisticId may have just changed above, and
                    // DrawMultiChart formats the Y axis from these flags.
                    StatLookup statLookup = WebController.ListAllHuntGroupStatistics(true, StatisticId).Find(StatisticId);
                    if (statLookup != null)
                    {
                        this.m_floatingPoint = statLookup.IsFloatingPoint;
                        this.m_percentage = statLookup.IsPercentage;
                    }

                    UpdateChart();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Removes the oldest value, at index 0, and keeps the newest MaxDataPoints - 1 in order;
        /// with MaxDataPoints 5, [a,b,c,d,e] becomes [b,c,d,e] and the caller then appends f. The
        /// list must hold at least MaxDataPoints items or CopyTo throws, and the caller calls it
        /// only when the count equals MaxDataPoints.
        /// </summary>
        private static void DropLastElement(List<float> statValues)
        {
            float[] copytoarray = new float[RealtimeDashboard.MaxDataPoints];
            statValues.CopyTo(1, copytoarray, 0, RealtimeDashboard.MaxDataPoints - 1);

            statValues.Clear();
            for (int i = 0; i < RealtimeDashboard.MaxDataPoints - 1; i++)
            {
                statValues.Add(copytoarray[i]);
            }
        }

        /// <summary>
        /// Clears out the session plot points
        /// </summary>
        private void ClearChartData()
        {
            // Each configured queue's key is set to null, so the next DrawMultiChart starts a
            // fresh history for it; keys of queues no longer in the definition are left as they
            // are.
            List<int> queueIds = PaneDefinition.Queues;
            for (int i = 0; i < queueIds.Count; i++)
            {
                SessionStateManager.Set(m_sessionPointsKey + QueueRegistrationId + queueIds[i] + DashboardPane.Location.ToString(), null);
            }
        }

        /// <summary>
        /// Builds a chart in memory, adds one series per configured queue from the latest statistic
        /// values plus the stored history, exports it as an image under basePath and returns only
        /// the file name. Each call also appends the latest value to a queue's history when that
        /// history exists or the response is valid, so drawing also advances the plot.
        /// </summary>
        private string DrawMultiChart(int viewId, int statisticId, string basePath)
        {
            // main chart
            Chart chart = new Chart();
            chart.Width = System.Web.UI.WebControls.Unit.Pixel(RealtimeDashboard.ImageWidthPixels);

            //Is it a large dashboard pane or a small one - cos this effects the height of the rendered chart

            if (DashboardPane.Location != PaneLocation.N)
            {
                //The dashboard pane is small - so use the appropriate height
                chart.Height = System.Web.UI.WebControls.Unit.Pixel(RealtimeDashboard.ImageHeightSmallPixels);
            }
            else
            {
                //The dashboard pane is large - so use the appropriate height
                chart.Height = System.Web.UI.WebControls.Unit.Pixel(RealtimeDashboard.ImageHeightLargePixels);
            }

            chart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            chart.BackSecondaryColor = System.Drawing.Color.White;
            chart.BackColor = System.Drawing.Color.White;
            chart.BackGradientStyle = GradientStyle.TopBottom;
            chart.BorderColor = System.Drawing.Color.DimGray;
            chart.BorderWidth = 0;
            chart.BorderSkin.SkinStyle = BorderSkinStyle.None;

            ChartArea CA = new ChartArea("CA");

            chart.ChartAreas.Add(CA);

            CA.BorderWidth = 0;
            CA.ShadowOffset = 0;
            CA.ShadowColor = System.Drawing.Color.White;
            CA.BackColor = System.Drawing.Color.White;

            CA.Area3DStyle.LightStyle = LightStyle.Realistic;
            CA.Area3DStyle.Inclination = 30;
            CA.Area3DStyle.Rotation = 30;
            CA.Area3DStyle.IsRightAngleAxes = true;

            // Floating-point statistics use the shared value format and others show whole numbers;
            // percentages then append "%" and fix the axis to 0–100, giving for example "{0:F0}%".
            if (this.m_floatingPoint)
            {
                CA.AxisY.LabelStyle.Format = "{0:" + RealtimeDashboard.ValueFormatter + "}";
            }
            else
            {
                CA.AxisY.LabelStyle.Format = "{0:F0}";
            }

            if (this.m_percentage)
            {
                CA.AxisY.LabelStyle.Format += "%";
                CA.AxisY.Maximum = 100;
                CA.AxisY.Minimum = 0;
            }

            CA.AxisX.MajorGrid.Enabled = true;
            CA.AxisX.MinorGrid.Enabled = false;
            CA.AxisY.MajorGrid.Enabled = true;
            CA.AxisY.MinorGrid.Enabled = false;
            CA.Area3DStyle.Enable3D = true;

            List<Series> chartSeriesList = new List<Series>();
            // The current UI culture's time separator, used both in the X-axis label format and in
            // the axis title.
            String textHolder = CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;

            bool formatWitSeconds = false;

            // Without a registration id no values can be requested, so a blank placeholder chart
            // is drawn instead.
            if (this.QueueRegistrationId != null && !String.Empty.Equals(this.QueueRegistrationId))
            {
                // Values are fetched with the id stored by RegisterQueueStatistics; new Guid
                // throws on a malformed id, and every caller of UpdateChart catches that.
                RealtimeStatisticsManager.GetStatisticsResponse response = WebController.GetStatisticValues(new Guid(QueueRegistrationId), TimerChart.Interval, viewId);

                // A missing or empty result list also yields the blank placeholder chart.
                if ((response.ViewerStatistics != null) && (response.ViewerStatistics.StatisticsResult != null) && response.ViewerStatistics.StatisticsResult.Count > 0)
                {
                    List<int> queueIds = PaneDefinition.Queues;
                    StatLookup lookup = WebController.ListAllHuntGroupStatistics(false, 0).Find(StatisticId);
                    
                    // Queue order sets the colour: the queue at index counter gets chart colour
                    // counter + 1.
                    for (int counter = 0; counter < queueIds.Count; counter++)
                    {
                        Int32 queueId = queueIds[counter];

                        // Queues missing from the supervisor's hunt groups, or with no result for
                        // this statistic, are skipped with a warning and get no series.
                        HuntGroup queue = SupervisorHuntGroups.Find(queueId);
                        if (queue != null)
                        {
                            StatResult statResult = response.ViewerStatistics.StatisticsResult.Find(statisticId, StatGroup.HgroupId, queue.HuntGroupId, 0);
                            if (statResult != null)
                            {
                                // The series is named after the queue, and chart series names must
                                // be unique, so adding a second series with the same name throws
                                // into the catch below.
                                Series chartSeries = new Series(queue.Name);

                                chartSeries.ChartArea = "CA";
                                chartSeries.BorderWidth = 0;
                                chartSeries.ChartType = (SeriesChartType)this.ChartType;
                                chartSeries.XAxisType = AxisType.Primary;
                                chartSeries.YAxisType = AxisType.Primary;

                                if (this.m_floatingPoint)
                                {
                                    chartSeries.YValueType = ChartValueType.Double;
                                }
                                else
                                {
                                    chartSeries.YValueType = ChartValueType.Int32;
                                }
                                
                                chartSeries.XValueType = ChartValueType.Time;
                                chartSeries.Legend = "Queues";
                                chartSeries.LegendText = queue.Name;
                                chartSeries.Color = RealtimeDashboard.GetChartColour(counter + 1);
                                try
                                {
                                    chart.Series.Add(chartSeries);

                                    //Retrieve the last value for the current stat as collected by the 
                                    //real time stats service
                                    bool floatingPointPresentation;
                                    // GetPlotValue turns the result into one float and reports
                                    // through the out flag how it should be presented; when the
                                    // flag is set, the series value type becomes Int32.
                                    float tempPlotValue = RealtimeDashboard.GetPlotValue(statResult, lookup, out floatingPointPresentation);
                                    if (floatingPointPresentation)
                                    {
                                        chartSeries.YValueType = ChartValueType.Int32;
                                    }

                                    //Get the session pointal value for the plot and if it does not
                                    //exist put a a new one into the session - so that it gets persisted
                                    List<float> sessionStatValues = SessionStateManager.Get(m_sessionPointsKey + QueueRegistrationId + queueId + DashboardPane.Location.ToString()) as List<float>;
                                    // With no history yet, a new list is started, but it is stored
                                    // with its first value only when the response is valid, so an
                                    // invalid first response plots no points and leaves the
                                    // session key empty.
                                    if (sessionStatValues == null)
                                    {
                                        sessionStatValues = new List<float>();
                                        if (response.IsValid)
                                        {
                                            sessionStatValues.Add(tempPlotValue);
                                            SessionStateManager.Set(m_sessionPointsKey + QueueRegistrationId + queueId + DashboardPane.Location.ToString(), sessionStatValues);
                                        }
                                    }
                                    else
                                    {
                                        // Fetches the series by queue name from the chart's
                                        // collection before points are appended to it.
                                        chartSeries = chart.Series[queue.Name];
                                        // At capacity the oldest value is dropped before the
                                        // newest is appended, so the list holds at most
                                        // MaxDataPoints values.
                                        if (RealtimeDashboard.MaxDataPoints == sessionStatValues.Count)
                                        {
                                            DropLastElement(sessionStatValues);
                                        }

                                        sessionStatValues.Add(tempPlotValue);
                                    }

                                    //Only need to do this once - setup the label formatting
                                    if (counter == 0)
                                    {
                                        if (((sessionStatValues.Count - 1) * TimerChart.Interval) >= 120000)
                                        {
                                            CA.AxisX.LabelStyle.Format = "{HH" + textHolder + "mm}";
                                        }
                                        else
                                        {
                                            CA.AxisX.LabelStyle.Format = "{HH" + textHolder + "mm" + textHolder + "ss}";
                                            formatWitSeconds = true;
                                        }
                                    }

                                    //Populate all the points
                                    for (int i = 0; i < sessionStatValues.Count; i++)
                                    {
                                        float chartValue = sessionStatValues[i];
                                        int removeCount = (sessionStatValues.Count - 1 - i) * TimerChart.Interval;
                                        DateTime plotDateTime = DateTime.Now - TimeSpan.FromMilliseconds(removeCount);

                                        // add series for the chart
                                        DataPoint point = new DataPoint();

                                        if ((i == 0) && (counter == 0))
                                        {
                                            if (((sessionStatValues.Count - 1) * TimerChart.Interval) >= 120000)
                                            {
                                                CA.AxisX.LabelStyle.Format = "{HH" + textHolder + "mm}";
                                            }
                                            else
                                            {
                                                CA.AxisX.LabelStyle.Format = "{HH" + textHolder + "mm" + textHolder + "ss}";
                                                formatWitSeconds = true;
                                            }
                                        }

                                        point.SetValueXY(plotDateTime, chartValue);
                                        chartSeries.Points.Add(point);
                                    }
                                    
                                    // Recorded so the series is disposed once the image has been
                                    // exported.
                                    chartSeriesList.Add(chartSeries);
                                }
                                catch (Exception)
                                {
                                    // Any failure while adding or filling this series is logged as
                                    // a warning, and the loop continues with the next queue.
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Hunt group name is not unique");
                                }
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Statistic result for hunt group not found");
                            }
                        }
                        else
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Hunt group has been deleted from supervisor account");
                        }
                    }
                }
                else
                {
                    // draw a blank chart
                    Series chartSeries;
                    DrawEmptyChart(chart, out chartSeries);
                    chartSeriesList.Add(chartSeries);
                }
            }
            else
            {
                // draw a blank chart
                Series chartSeries;
                DrawEmptyChart(chart, out chartSeries);
                chartSeriesList.Add(chartSeries);
            }

            // The axis title follows the label format: seconds are named only when the labels show
            // them.
            if (!formatWitSeconds)
            {
                CA.AxisX.Title = LocalizationHelper.GetStringResource("HOURS") + " " +
                                    textHolder + " " +
                                    LocalizationHelper.GetStringResource("MINUTES");
            }
            else
            {
                CA.AxisX.Title = LocalizationHelper.GetStringResource("HOURS") + " " +
                                    textHolder + " " +
                                    LocalizationHelper.GetStringResource("MINUTES") + " " +
                                    textHolder + " " +
                                    LocalizationHelper.GetStringResource("SECONDS");
            }

            chart.Legends.Add(new Legend("Queues"));
            chart.Legends["Queues"].Title = LocalizationHelper.GetStringResource("DASHBOARD_LEGEND_QUEUES");
            Font axisFont = new Font("Segoe UI", 9, FontStyle.Bold);
            CA.AxisX.TitleFont = axisFont;
            CA.AxisY.TitleFont = axisFont;

            Font axisLabelFont = new Font("Segoe UI", 8, FontStyle.Bold);
            CA.AxisX.LabelStyle.Font = axisLabelFont;
            CA.AxisY.LabelStyle.Font = axisLabelFont;

            // Export comes before any disposal, because rendering still needs the fonts, the chart
            // area and the series.
            String chartFilename = RealtimeDashboard.ExportChartImage(chart, basePath);

            axisFont.Dispose();
            axisLabelFont.Dispose();
            CA.Dispose();
            // Only series recorded in chartSeriesList are disposed here, followed by the chart
            // itself.
            foreach (Series series in chartSeriesList)
            {
                series.Dispose();
            }

            chart.Dispose();

            // Only the file name is returned; UpdateChart builds the image URL from the images
            // folder name and the session id.
            return Path.GetFileName(chartFilename);
        }

        /// <summary>
        /// Draws a new chart image into a per-session subfolder of the temporary images folder and
        /// points ImageChart at it. It is called from pre-render setup, each timer tick and each
        /// image click.
        /// </summary>
        public void UpdateChart()
        {
            String serverFolder = Server.MapPath(RealtimeDashboard.TemporaryImagesFolderName);

            //This path contains the subfolder based on the sessionId
            String basePath = Path.Combine(serverFolder, SessionState.SessionId);

            String chartFileName = DrawMultiChart(ViewID, StatisticId, basePath);
            
            // The URL joins folder name, session id and file name, mirroring the disk path built
            // above.
            ImageChart.ImageUrl = RealtimeDashboard.TemporaryImagesFolderName + SessionState.SessionId + "/" + chartFileName;

            ImageChart.Visible = true;
        }

        /// <summary>
        /// Builds a placeholder: one light grey point at zero at the current time, in a series
        /// hidden from the legend, so the chart still renders its axes without data. The series is
        /// returned through the out parameter so the caller can dispose it.
        /// </summary>
        private void DrawEmptyChart(Chart chart, out Series chartSeries)
        {
            chartSeries = new Series(Guid.NewGuid().ToString()); // need a unique name, Guid is used

            chartSeries.ChartArea = "CA";
            chartSeries.BorderWidth = 0;
            chartSeries.ChartType = (SeriesChartType)this.ChartType;
            chartSeries.XAxisType = AxisType.Primary;
            chartSeries.YAxisType = AxisType.Primary;
            chartSeries.YValueType = ChartValueType.Double;
            chartSeries.XValueType = ChartValueType.Time;
            chartSeries.Legend = "Queues";
            chartSeries.IsVisibleInLegend = false;

            DataPoint dataPoint = new DataPoint();
            dataPoint.SetValueXY(DateTime.Now, 0);
            dataPoint.Color = System.Drawing.Color.LightGray;
            chartSeries.Points.Add(dataPoint);

            chart.Series.Add(chartSeries);
        }

        /// <summary>
        /// Register the required list of queues to be plotted
        /// </summary>
        /// <param name="viewId">Active supervisor view</param>
        /// <param name="statisticId">statistic to be polled</param>
        private void RegisterQueueStatistics(int viewId, int statisticId)
        {
            // One current-value request per configured queue, all for the same statistic and view;
            // the statistic id is cast to Int16.
            List<StatRequest> statsRequests = new List<StatRequest>();
           
            List<int> queueIds = PaneDefinition.Queues;
            foreach (Int32 queueId in queueIds)
            {
                StatRequest statisticRequestItem = new StatRequest();
                statisticRequestItem.TargetId = queueId;
                statisticRequestItem.StatGroupId = StatGroup.HgroupId;
                statisticRequestItem.StatId = (Int16)statisticId;
                statisticRequestItem.ParentId = 0;
                statisticRequestItem.ViewId = viewId;
                statisticRequestItem.CallType = CallStatType.CurrentStat;
                statsRequests.Add(statisticRequestItem); 
            }

            // With no queues configured nothing is registered, and QueueRegistrationId keeps its
            // previous value.
            if (statsRequests.Count > 0)
            {
                //Determine the poll interval.
                int pollInterval = DashboardTimeUtility.CalculateInterval(TimePeriod, RealtimeDashboard.MaxDataPoints, RealtimeDashboard.MinimumUpdateIntervalMs);
                  
                RealtimeStatisticsManager.AddViewerStatisticsResponse statisticResponse =
                   WebController.AddViewerStatistics(statsRequests, viewId, RealtimeViewComponent.ViewComponent.ViewComponentHGroups, pollInterval);

                // A registration id equal to the default Guid counts as failure: a warning is
                // logged and the earlier id is kept.
                if (!(new Guid().Equals(statisticResponse.RegistrationId)))
                {
                    QueueRegistrationId = statisticResponse.RegistrationId.ToString();
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, LocalizationHelper.GetStringResource("ERROR_MESSAGE_16"));
                }
            }
        }

        /// <summary>
        /// Populate any static resources with localized values
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            ImageChart.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_1");
        }

        #endregion

        #region IDashboardPane Properties

        /// <summary>
        /// Capabilities reported to the dashboard: several queues, a single statistic and current
        /// values only.
        /// </summary>
        public QueueSelectionOptions SupportedQueueSelectionOption
        {
            get { return QueueSelectionOptions.MultiQueue; }
        }

        public StatisticSelectionOptions SupportedStatisticSelectionOption
        {
            get { return StatisticSelectionOptions.SingleStatistic; }
        }

        public StatisticTypeOptions SupportedStatisticTypes
        {
            get { return StatisticTypeOptions.CurrentOnly; }
        }

        /// <summary>
        /// The seven time periods from five minutes to eight hours that this pane offers, combined
        /// as flags.
        /// </summary>
        public DashboardTimePeriods SupportedTimePeriods
        {
            get
            {
                return DashboardTimePeriods.PreviousFiveMinutes | DashboardTimePeriods.PreviousFifteenMinutes |
                       DashboardTimePeriods.PreviousThirtyMinutes | DashboardTimePeriods.PreviousHour |
                       DashboardTimePeriods.PreviousTwoHours | DashboardTimePeriods.PreviousFourHours |
                       DashboardTimePeriods.PreviousEightHours;
            }
        }

        /// <summary>
        /// Returns a new single-item list on every call; Page_PreRender uses its first item when
        /// the pane has no statistic configured.
        /// </summary>
        public List<int> DefaultStatistics
        {
            get { return new List<int> {(int)RtsStatistics.CurrentCallsWaiting}; }
        }

        public DashboardTimePeriods DefaultTimePeriod
        {
            get { return DashboardTimePeriods.PreviousFiveMinutes; }
        }

        public QueueDefaultOptions DefaultQueuesOption
        {
            get { return QueueDefaultOptions.SelectFirst; }
        }

        /// <summary>
        /// This component renders at parent default size
        /// </summary>
        public bool TallRenderingAvailable
        {
            get { return false; }
        }

        /// <summary>
        /// Gets sets the Supervisor viewId  
        /// </summary>
        /// <remarks>Selected by the user</remarks>
        public int ViewID { get; set; }
    
        /// <summary>
        /// Gets or sets the TimePeriod selected by the user
        /// </summary>
        public DashboardTimePeriods TimePeriod { get; set; }

        /// <summary>
        /// Gets or sets the Supervisor hunt groups for the authenticated user
        /// </summary>
        public HuntGroupCollection SupervisorHuntGroups { get; set; }

        /// <summary>
        /// Gets or sets the SystemAgents for the authenticated user
        /// </summary>
        public AgentCollection SystemAgents { get; set; }
        
        /// <summary>
        /// The stored pane record; its Location sets the chart height, the initial timer interval
        /// and part of the session keys, and ImageChart_Click writes the serialized definition back
        /// to it.
        /// </summary>
        public DashboardPane DashboardPane { get; set; }

        /// <summary>
        /// Gets or sets the definition for the pane based on that passed in by 
        /// RealtimeDashboard.ReloadDashboard
        /// </summary>
        public DashboardPaneDefinition PaneDefinition { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the user has made any changes to the 
        /// pane which we need to pick up.
        /// </summary>
        public bool PaneDefinitionUpdated { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether full data refresh was practied for the dashboard when this pane was 
        /// rendered. This means all charts/statistics data are reloaded from persistance on dashboard reload. 
        /// Otherwise some control have to held data in state.
        /// </summary>
        public bool PaneRefreshed { get; set; }

        /// <summary>
        /// If any additional pane-specific data has to be refreshed on user request (apart from all statistic registrations and 
        /// so on which will be done anyway by manager)
        /// </summary>
        /// <remarks>
        /// This method will be called by Manager when user hits Refresh button. Implementing control has to reload all UI data that 
        /// is related to specific pane rather than global dashboard (e.g. statistics options, etc).
        /// </remarks>
        public bool RequiresRefreshOnLoad
        {
            get { return false; }
        }

        public bool DuplicatesPermitted
        {
            get { return true; }
        }

        /// <summary>
        /// Gets or sets the selected statistic id
        /// </summary>
        internal int StatisticId
        {
            get
            {
                // View state yields null until a value is set, so an unset statistic reads as 0;
                // Page_PreRender sets it before any chart is drawn.
                if (this.ViewState[m_statisticIdStateKey] != null)
                {
                    return (int)this.ViewState[m_statisticIdStateKey];
                }

                return 0;
            }
            set
            {
                this.ViewState[m_statisticIdStateKey] = value;
            }
        }

        /// <summary>
        /// Gets or sets the queue registration id
        /// </summary>
        internal string QueueRegistrationId
        {
            get
            {
                // An unset registration reads as an empty string, which DrawMultiChart treats as
                // not registered and answers with the blank chart.
                if (this.ViewState[m_queueRegistrationIdStateKey] != null)
                {
                    return this.ViewState[m_queueRegistrationIdStateKey] as string;
                }

                return string.Empty;
            }
            set
            {
                this.ViewState[m_queueRegistrationIdStateKey] = value;
            }
        }

        /// <summary>
        /// Gets or sets the chart type. Line by default
        /// </summary> 
        internal int ChartType
        {
            get
            {
                // With nothing stored the chart type is Line; values are SeriesChartType members
                // stored as integers and cast back when series are built.
                if (this.ViewState[m_chartTypeStateKey] != null)
                {
                    return (int)this.ViewState[m_chartTypeStateKey];
                }

                return (Int32)System.Web.UI.DataVisualization.Charting.SeriesChartType.Line;
            }

            set
            {
                this.ViewState[m_chartTypeStateKey] = value;
            }
        }

        #endregion

        #region Event Handlers

        protected void ImageChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click cycles Line, Spline, Point and back to Line; any other stored type is
                // left unchanged.
                switch (ChartType)
                {
                    case (Int32)System.Web.UI.DataVisualization.Charting.SeriesChartType.Line:
                        ChartType = (Int32)System.Web.UI.DataVisualization.Charting.SeriesChartType.Spline;
                        break;
                    case (Int32)System.Web.UI.DataVisualization.Charting.SeriesChartType.Spline:
                        ChartType = (Int32)System.Web.UI.DataVisualization.Charting.SeriesChartType.Point;
                        break;
                    case (Int32)System.Web.UI.DataVisualization.Charting.SeriesChartType.Point:
                        ChartType = (Int32)System.Web.UI.DataVisualization.Charting.SeriesChartType.Line;
                        break;
                }

                UpdateChart();

                //Update the customised properties for a tall render.
                //The properties could require persisting due to the actions done in the updateChart.. and so
                //cannot be done after updateChart has been called
                PaneDefinition.PaneProperties = "MultiChartType=" + ChartType;
                DashboardPane.PaneDefinition = DashboardDefinitionManager.Serialize(PaneDefinition);
                WebController.UpdateDashboardPane(DashboardPane);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Runs on each timer postback and redraws the chart, which also appends the latest value
        /// to each queue's history.
        /// </summary>
        protected void TimerChart_Tick(object sender, EventArgs e)
        {
            try
            {
                UpdateChart();

                //If the current timer interval is less than double the minimum update time then
                //reset it more usefully - this allows the timer to update the graph quicker for the 1st few loops
                //so that we do not need to wait until the max period interval has passed before starting to draw the chart.
                if (((RealtimeDashboard.MinimumUpdateIntervalMs * 2) >= TimerChart.Interval))
                {
                    // TimePeriod is read again from the definition here, since timer postbacks
                    // skip the setup in Page_PreRender that assigns it.
                    TimePeriod = PaneDefinition.TimePeriod;
                    TimerChart.Interval = DashboardTimeUtility.CalculateInterval(TimePeriod, RealtimeDashboard.MaxDataPoints, RealtimeDashboard.MinimumUpdateIntervalMs);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
    }
}
