/*
 * Renders one realtime statistic as a PNG chart, one image per request. Page_Load reads the query
 * string and registers for the statistic the first time a given GUID is seen, keeping the
 * registration id in session. GetStat then fetches the newest value and appends it to a rolling
 * history, also kept in session and capped at MaxDataPoints. DrawGraph plots that history with
 * timestamps counted back from now and streams the image. Both session keys are suffixed with the
 * GUID, so several graphs in one session keep separate registrations and histories. The request is
 * ended in a finally block whether or not an image was written.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Threading;
using System.IO;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.WebClient.DashboardHelper;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.Diagnostics;
using System.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Realtime graph rendering engine
    /// </summary>
	public partial class RealtimeGraphEngine : System.Web.UI.Page
	{
        /// <summary>
        /// Used only for the chart title and the Y-axis title; stays null when its query-string
        /// value is missing.
        /// </summary>
        string m_targetName = string.Empty;
        string m_statName = string.Empty;

		/// <summary>
		/// These target fields are used twice: to build the registration request and to pick the
		/// matching result out of the returned statistics.
		/// </summary>
		int m_targetId;
		int m_parentId;
		StatGroup m_targetType;
		CallStatType m_scope;

        int m_statId;
        /// <summary>
        /// Serves as the refresh interval sent to the service and as the assumed spacing between
        /// stored values when DrawGraph rebuilds their timestamps.
        /// </summary>
        int m_refreshMs;
        RealtimeGraph.GraphType m_type;
        Guid m_statRegGuid;
        int m_viewId;
        bool m_floatingPoint;
        bool m_percentage;
        /// <summary>
        /// Set from the query string, but GetStat also forces it to true whenever it plots elapsed
        /// seconds from a start date.
        /// </summary>
        bool m_timeSpan;
        string m_guid;

        /// <summary>
        /// Holds values oldest first. GetStat replaces it with the list stored in session, so
        /// adding to it also updates that stored history.
        /// </summary>
        List<float> m_statValues = new List<float>();
        /// <summary>
        /// Both keys get the GUID appended in Page_Load, which must happen before any session read
        /// or write, or every graph would share one registration and one history.
        /// </summary>
        string m_sessionRealtimeRegistrationIdKey = "RealtimeRegistrationId";
        string m_sessionRealtimeGraphValuesKey = "RealtimeGraphValues";

        #region Protected Methods

        /// <summary>
        /// Overrides the OnPreInit
        /// </summary>
        /// <param name="e"></param>
		protected override void OnPreInit(EventArgs e)
		{
			base.OnPreInit(e);
			// Page_Load is attached to Load explicitly here rather than relying on automatic event
			// wiring.
			this.Load += new System.EventHandler(Page_Load);
		}

        /// <summary>
        /// Handles the page load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
                // With an expired session nothing is rendered, but the finally block still ends
                // the response, so the client gets an empty reply.
                if (!SessionState.IsExpired)
                {
                    //Get all data from querystring

                    m_guid = Request.QueryString["GUID"];
                    if (!String.IsNullOrEmpty(m_guid))
                    {
                        // A GUID of "abc", for example, yields the keys
                        // "RealtimeRegistrationIdabc" and "RealtimeGraphValuesabc".
                        m_sessionRealtimeRegistrationIdKey += m_guid;
                        m_sessionRealtimeGraphValuesKey += m_guid;
                    }
                    else
                    {
                        throw new ApplicationException("Realtime graph GUID was not supplied");
                    }

                    // Only TargetId is checked for presence. Convert turns a missing (null) value
                    // into 0 or false, while a non-numeric value throws a FormatException that the
                    // catch below logs.
                    if (!String.IsNullOrEmpty(Request.QueryString["TargetId"]))
                    {
                        m_targetId = Convert.ToInt32(Request.QueryString["TargetId"]);
                        m_parentId = Convert.ToInt32(Request.QueryString["ParentId"]);
                        m_targetType = (StatGroup)Convert.ToInt32(Request.QueryString["TargetType"]);
                        m_statId = Convert.ToInt32(Request.QueryString["StatId"]);
                        m_scope = (CallStatType)Convert.ToInt32(Request.QueryString["Calls"]);
                        m_targetName = Request.QueryString["TargetName"];
                        m_statName = Request.QueryString["StatName"];

                        m_refreshMs = Convert.ToInt32(Request.QueryString["Refresh"]);
                        m_type = (RealtimeGraph.GraphType)Convert.ToInt32(Request.QueryString["Type"]);
                        m_viewId = Convert.ToInt32(Request.QueryString["ViewId"]);
                        m_floatingPoint = Convert.ToBoolean(Request.QueryString["Float"]);
                        m_percentage = Convert.ToBoolean(Request.QueryString["Percent"]);
                        m_timeSpan = Convert.ToBoolean(Request.QueryString["Timespan"]);

                        // On the first request for this GUID, the code registers and then sleeps
                        // for one service update interval so the first fetch can find a value.
                        // Later requests reuse the stored registration id.
                        if (SessionStateManager.Get(m_sessionRealtimeRegistrationIdKey) == null)
                        {
                            RegisterForStat();
                            Thread.Sleep(RealtimeStatisticsManager.Instance.UpdateIntervalMs);
                        }
                        else
                        {
                            m_statRegGuid = (Guid)SessionStateManager.Get(m_sessionRealtimeRegistrationIdKey);
                        }

                        GetStat();
                        DrawGraph();
                    }
                    else
                    {
                        throw new ApplicationException("RealtimeGraphEngine page received invalid parameters");
                    }
                }
			}
            catch (Exception error)
            {
                // Thread aborts, such as those raised by Response.End, are not logged as errors.
                // Other exceptions are logged and not rethrown, so the client receives whatever
                // was written before the failure.
                if (!(error is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, error.ToString());
                }
            }
            finally
            {
                try
                {
                    // Response.End stops page processing so no page markup follows the image
                    // bytes. It works by throwing ThreadAbortException, which is swallowed here,
                    // while any other exception is rethrown.
                    Response.End();
                }
                catch (Exception ex)
                {
                    if (!(ex is System.Threading.ThreadAbortException))
                    {
                        throw;
                    }
                }
            }
		}

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Registers for statistic
        /// </summary>
        private void RegisterForStat()
        {
            // A single request is built from the query-string fields. StatId is narrowed to short
            // for the contract.
            var statRequests = new List<StatRequest>();
            //Add statistic registration
            var statSpecifier = new StatRequest
            {
                TargetId = m_targetId,
                ParentId = m_parentId,
                StatGroupId = m_targetType,
                StatId = (short)m_statId,
                CallType = m_scope,
                ViewId = m_viewId
            };
            statRequests.Add(statSpecifier);

            //Register for statistics for this view
            RealtimeStatisticsManager.AddViewerStatisticsResponse addViewerStatisticsResult = WebController.AddViewerStatistics(
                statRequests, m_viewId, RealtimeViewComponent.StatGroupToComponent(m_targetType), m_refreshMs);
            // The registration id is stored in session so later refreshes with the same GUID skip
            // registration and go straight to fetching values.
            m_statRegGuid = addViewerStatisticsResult.RegistrationId;

            SessionStateManager.Set(m_sessionRealtimeRegistrationIdKey, m_statRegGuid);
        }

            /// <summary>
            /// Retrieves a statistic
            /// </summary>
        private void GetStat()
        {
            //Retrieve a stat and display it
            if (SessionStateManager.Get(m_sessionRealtimeGraphValuesKey) == null)
            {
                // No history exists yet for this GUID, so the graph starts from an empty list.
                m_statValues = new List<float>();
            }
            else
            {
                // If the stored object is not a List<float>, "as" yields null and the method falls
                // through to the "graph data is not valid" warning at the end.
                m_statValues = SessionStateManager.Get(m_sessionRealtimeGraphValuesKey) as List<float>;
            }

            if (m_statValues != null)
            {
                RealtimeStatisticsManager.GetStatisticsResponse response = WebController.GetStatisticValues(
                    m_statRegGuid, m_refreshMs, m_viewId);
                if (response.ViewerStatistics != null)
                {
                    // A response not marked valid is still plotted once some history exists. With
                    // an empty history it is treated as pending and nothing is added.
                    if (response.IsValid || m_statValues.Count > 0) 
                    {
                        // Trimming happens before the new value is added, so the count never
                        // exceeds MaxDataPoints. If no value is added afterwards, the history is
                        // left one short of the cap.
                        if (m_statValues.Count == RealtimeGraph.MaxDataPoints)
                            DropLastElement();

                        StatisticValuesCollection stats = response.ViewerStatistics.StatisticsResult;
                        if (stats != null && stats.Count > 0)
                        {
                            StatResult srStat = stats[0];
                            // The first result is used when it matches on all four keys. Otherwise
                            // the collection is searched, and a failed search leads to the "not
                            // available" warning.
                            if ((srStat.StatID != m_statId) || (srStat.TargetId != m_targetId) ||
                                (srStat.ParentId != m_parentId) || (srStat.StatGroupId != m_targetType))
                            {
                                srStat = stats.Find(m_statId, m_targetType, m_targetId, m_parentId);
                            }
                            if (srStat != null)
                            {
                                // When a state object carries a real start date, the plotted value
                                // is the seconds elapsed since then and the axis switches to
                                // seconds. Otherwise its ActivityId is plotted as the value.
                                if (srStat.agState != null)
                                {
                                    if(DateTime.MinValue != srStat.agState.StartDate)
                                    {
                                        TimeSpan ts = DateTime.Now - srStat.agState.StartDate;
                                        m_statValues.Add((float)ts.TotalSeconds);
                                        m_timeSpan = true;
                                    }
                                    else
                                    {
                                        m_statValues.Add(srStat.agState.ActivityId);
                                    }
                                }
                                else if (srStat.hgState != null)
                                {
                                    if (DateTime.MinValue != srStat.hgState.StartDate)
                                    {
                                        TimeSpan ts = DateTime.Now - srStat.hgState.StartDate;
                                        m_statValues.Add((float)ts.TotalSeconds);
                                        m_timeSpan = true;
                                    }
                                    else
                                    {
                                        m_statValues.Add(srStat.hgState.ActivityId);
                                    }
                                }
                                else
                                {
                                    // A plain numeric statistic is rounded to ValueRounding digits
                                    // using banker's rounding, so a midpoint goes to the even
                                    // digit.
                                    float rValue = (float)Math.Round(srStat.StatValue, RealtimeGraph.ValueRounding, MidpointRounding.ToEven);
                                    m_statValues.Add(rValue);
                                }
                                // The list is written back after every addition. This matters
                                // mainly for the first request, whose new list is not yet in
                                // session.
                                SessionStateManager.Set(m_sessionRealtimeGraphValuesKey, m_statValues);
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "RealtimeGraphEngine failure", "Reason", "Statistic is not available");                        
                            }
                        }
                        else
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Information, "RealtimeGraphEngine failure", "Reason", "No statistics are yet available");
                        }
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "RealtimeGraphEngine failure", "Reason", "Statistic is in pending state");
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "RealtimeGraphEngine failure", "Reason", "Realtime statistic registration is not valid");
                }
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "RealtimeGraphEngine failure", "Reason", "Realtime graph data is not valid");            
            }
        }

        /// <summary>
        /// Drops the last element
        /// </summary>
        private void DropLastElement()
        {
            // Removes the element at index 0, which is the oldest, by copying items 1 through
            // MaxDataPoints-1 into a buffer and re-adding them. It relies on the list holding
            // exactly MaxDataPoints items, which its only caller checks. With fewer items, CopyTo
            // would throw.
            float[] buffer = new float[RealtimeGraph.MaxDataPoints];
            m_statValues.CopyTo(1, buffer, 0, RealtimeGraph.MaxDataPoints - 1);
            m_statValues.Clear();

            for (int i=0; i<RealtimeGraph.MaxDataPoints - 1; i++)
            {
                m_statValues.Add(buffer[i]);
            }
        }

        /// <summary>
        /// Draws graph
        /// </summary>
        private void DrawGraph()
        {
            // The request language is applied first so the time separator and the localized axis
            // titles below follow it.
            LocalizationHelper.SetThreadPreferredLanguage(Request);

            //Create and draw graph
            Chart graph = new System.Web.UI.DataVisualization.Charting.Chart();
            graph.Width = Unit.Pixel(RealtimeGraph.ImageWidthPixels);
            graph.Height = Unit.Pixel(RealtimeGraph.ImageHeightPixels);
            graph.TextAntiAliasingQuality = System.Web.UI.DataVisualization.Charting.TextAntiAliasingQuality.Normal;
            graph.BackSecondaryColor = System.Drawing.Color.White;
            graph.BackColor = System.Drawing.Color.FloralWhite;
            graph.BackGradientStyle = GradientStyle.TopBottom;
            graph.BorderColor = System.Drawing.Color.Red;
            graph.BorderWidth = 2;
            graph.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;

            ChartArea area = new ChartArea("CA");
            graph.ChartAreas.Add(area);
            area.BorderWidth = 1;
            area.ShadowColor = System.Drawing.Color.LightGray;
            area.BackColor = System.Drawing.Color.Silver;
            
            area.Area3DStyle.LightStyle = LightStyle.Realistic;
            area.Area3DStyle.Inclination = 30;
            area.Area3DStyle.Rotation = 30;
            area.Area3DStyle.IsRightAngleAxes = true;
            
            Series series = new Series("S");
            series.ChartArea = "CA";
            series.BorderWidth = 2;

            graph.Series.Add(series);
            series.XAxisType = System.Web.UI.DataVisualization.Charting.AxisType.Primary;
            series.YAxisType = System.Web.UI.DataVisualization.Charting.AxisType.Primary;

            // Label format precedence: timespan over floating point over integer. The percentage
            // option then appends "%" to whichever was chosen and fixes the axis to 0–100.
            if(m_timeSpan)
            {
                // Seconds are shown without decimals plus an "s" suffix, so 12.7 is labelled
                // "13s".
                area.AxisY.LabelStyle.Format = "{0:F0}s";
                series.YValueType = ChartValueType.Int32;
            }
            else if (m_floatingPoint)
            {
                area.AxisY.LabelStyle.Format = "{0:" + RealtimeGraph.ValueFormatter + "}";
                series.YValueType = ChartValueType.Double;
            }
            else
            {
                area.AxisY.LabelStyle.Format = "{0:F0}";
                series.YValueType = ChartValueType.Int32;
            }
            if (m_percentage)
            {
                area.AxisY.LabelStyle.Format += "%";
                area.AxisY.Maximum = 100.0;
                area.AxisY.Minimum = 0.0;
            }
            
            series.XValueType = ChartValueType.Time;
            area.AxisX.MajorGrid.Enabled = true;
            area.AxisX.MinorGrid.Enabled = false;
            area.AxisY.MajorGrid.Enabled = true;
            area.AxisY.MinorGrid.Enabled = false;
            
            // The default branch covers the plain line type and any unrecognised value. Each 3D
            // variant differs from its flat twin only by Enable3D. Area and bar fills use alpha
            // 140 so grid lines show through.
            switch (m_type)
            {
                default:
                    area.Area3DStyle.Enable3D = false;
                    series.ChartType = SeriesChartType.Line;
                    series.Color = System.Drawing.Color.Red;
                    break;
                case RealtimeGraph.GraphType.Area:
                    area.Area3DStyle.Enable3D = false;
                    series.ChartType = SeriesChartType.Area;
                    series.Color = System.Drawing.Color.FromArgb(140, System.Drawing.Color.Red);
                    break;
                case RealtimeGraph.GraphType.Point:
                    area.Area3DStyle.Enable3D = false;
                    series.ChartType = SeriesChartType.Point;
                    series.Color = System.Drawing.Color.Red;
                    break;
                case RealtimeGraph.GraphType.Spline:
                    area.Area3DStyle.Enable3D = false;
                    series.ChartType = SeriesChartType.Spline;
                    series.Color = System.Drawing.Color.Red;
                    break;
                case RealtimeGraph.GraphType.Bar:
                    area.Area3DStyle.Enable3D = false;
                    series.ChartType = SeriesChartType.Column;
                    series.Color = System.Drawing.Color.FromArgb(140, System.Drawing.Color.Red);
                    break;
                case RealtimeGraph.GraphType.Line3D:
                    area.Area3DStyle.Enable3D = true;
                    series.ChartType = SeriesChartType.Line;
                    series.Color = System.Drawing.Color.Red;
                    break;
                case RealtimeGraph.GraphType.Area3D:
                    area.Area3DStyle.Enable3D = true;
                    series.ChartType = SeriesChartType.Area;
                    series.Color = System.Drawing.Color.FromArgb(140, System.Drawing.Color.Red);
                    break;
                case RealtimeGraph.GraphType.Point3D:
                    area.Area3DStyle.Enable3D = true;
                    series.ChartType = SeriesChartType.Point;
                    series.Color = System.Drawing.Color.Red;
                    break;
                case RealtimeGraph.GraphType.Spline3D:
                    area.Area3DStyle.Enable3D = true;
                    series.ChartType = SeriesChartType.Spline;
                    series.Color = System.Drawing.Color.Red;
                    break;
                case RealtimeGraph.GraphType.Bar3D:
                    area.Area3DStyle.Enable3D = true;
                    series.ChartType = SeriesChartType.Column;
                    series.Color = System.Drawing.Color.FromArgb(140, System.Drawing.Color.Red);
                    break;
            }

            //Add title
            System.Drawing.Font fonta = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            // The title is built as "target name / statistic name".
            string name = String.Format("{0} / {1}", m_targetName, m_statName);
            Title graphTitle = new Title(name, Docking.Top, fonta, System.Drawing.Color.Black);
            graph.Titles.Add(graphTitle);

            //Add series
            string timeSeparator = CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;

            bool includeSeconds = false;
            for (int i = 0; i < m_statValues.Count; i++)
            {
                float val = m_statValues[i];
                // Timestamps are rebuilt rather than stored: the newest value is placed at now,
                // and each older one m_refreshMs earlier. With 3 values at 5000 ms, the offsets
                // are 10000, 5000 and 0 ms.
                int agoms = (m_statValues.Count - 1 - i) * m_refreshMs;
                DateTime tstamp = DateTime.Now - TimeSpan.FromMilliseconds(agoms);

                DataPoint dp = new DataPoint();

                // This test does not depend on i, so every iteration sets the same format. A span
                // of (Count-1)×refresh of at least 120000 ms drops seconds, for example 25 values
                // at 5000 ms. With no values the loop never runs and includeSeconds stays false.
                if ((m_statValues.Count - 1) * m_refreshMs >= 2 * 60 * 1000)
                {
                    area.AxisX.LabelStyle.Format = "{HH"+timeSeparator+"mm}";
                }
                else
                {
                    area.AxisX.LabelStyle.Format = "{HH" + timeSeparator + "mm" + timeSeparator + "ss}";
                    includeSeconds = true;
                }
                dp.SetValueXY(tstamp, val);
                series.Points.Add(dp);
                
            }

            //Setup fonts
            System.Drawing.Font fontx = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
            area.AxisX.TitleFont = fontx;
            area.AxisY.TitleFont = fontx;

            System.Drawing.Font fonty = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);
            area.AxisX.LabelStyle.Font = fonty;
            area.AxisY.LabelStyle.Font = fonty;

            // The X-axis title mirrors the label format chosen in the loop, naming seconds only
            // when the labels show them.
            if (!includeSeconds)
            {
                area.AxisX.Title = LocalizationHelper.GetStringResource("HOURS") + " " + timeSeparator + " " + LocalizationHelper.GetStringResource("MINUTES");
            }
            else
            {
                area.AxisX.Title = LocalizationHelper.GetStringResource("HOURS") + " " + timeSeparator + " " + LocalizationHelper.GetStringResource("MINUTES") + " " + timeSeparator + " " + LocalizationHelper.GetStringResource("SECONDS");
            }
            area.AxisY.Title = m_statName;
            //Create memory stream and render graph to it
            System.IO.MemoryStream graphStream = new System.IO.MemoryStream();
            // The image is rendered into memory first so Content-Length can be set from its exact
            // length before any bytes are sent.
            using (graphStream)
            {
                graph.SaveImage(graphStream, ChartImageFormat.Png);

                //Setup response
                Response.ContentType = "image/png";
                Response.AddHeader("Content-Length", graphStream.Length.ToString());
                graphStream.WriteTo(Response.OutputStream);
                Response.Flush();
            }

            //Dispose of resources
            fonta.Dispose();
            fontx.Dispose();
            fonty.Dispose();
            series.Dispose();
            area.Dispose();
            graph.Dispose();
        }

        #endregion
    }
}
