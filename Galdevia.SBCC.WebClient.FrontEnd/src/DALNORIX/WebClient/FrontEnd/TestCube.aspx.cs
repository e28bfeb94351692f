/*
 * Shows a test cube image that refreshes every five seconds. On page load and on each timer tick,
 * a separate STA thread draws two random column charts to PNG files under the site's Test folder.
 * It renders a base grid and a cube built from those images, and the request thread waits on an
 * event until that work finishes. The returned file name then becomes the URL of imgCube. Each
 * refresh writes new GUID-named files.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Diagnostics;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.SBCC.WebClient.RichPresentation;
using System.IO;
using System.Threading;
using System.Drawing;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
	public partial class TestCube : Page
	{
		const string IMAGE_FILE_EXTENSION = ".png";
		/// <summary>
		/// Used both as the timer interval and as the time gap between neighbouring chart points.
		/// </summary>
		const int REFRESH_MS = 5000;

		protected void Page_Load(object sender, EventArgs e)
		{
			// Page_Load runs on every request, including the timer's postbacks, so the interval
			// and enabled flag are set again each time.
			tmrCube.Interval = REFRESH_MS;
			tmrCube.Enabled = true;
			UpdateCube();
		}

		private string CreateCube()
		{
			// Starts unsignalled, so WaitOne below blocks until the worker thread calls Set.
			AutoResetEvent evt = new AutoResetEvent(false);
			// Captured by the lambda: written on the worker thread and read only after WaitOne
			// returns.
			string cubeImageFilename = null;

			Thread wpfThread = new Thread(new ThreadStart(() =>
				{
					try
					{
						string basePath = Server.MapPath("~");

						basePath = Path.Combine(basePath, "Test");

						// Two separate calls produce two files with different random data for the
						// two side faces.
						string leftImageUrl = DrawGraph(basePath);
						string rightImageUrl = DrawGraph(basePath);

						// Create the cube
						AlarmsCubeBase baseCube = new AlarmsCubeBase();
						baseCube.Rows = 5;
						baseCube.Columns = 6;

						// The base image's file path is handed to the cube as its base face.
						string baseImageFilename = RenderedImageExporter.EncodeToPNGImage(baseCube,
							basePath);

						AlarmsCube cube = new AlarmsCube();
						cube.BaseImageUrl = baseImageFilename;
						cube.LeftSideImageUrl = leftImageUrl;
						cube.RightSideImageUrl = rightImageUrl;
						cube.OutsideImageUrl = @"C:\DALNORIX\1.3.0.0 SCN\Client Applications and Services\DALNORIXRichPresentationTest\Galdevia.png";

						cubeImageFilename = RenderedImageExporter.EncodeToPNGImage(cube,
							basePath);
					}
					catch (Exception ex)
					{
						LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
					}
					finally
					{
						// Set in finally so the waiting request thread is released even when
						// rendering throws.
						evt.Set();
					}
				}));
			wpfThread.Name = "WPFTestThread";
			// WPF rendering needs a single-threaded apartment, and the state must be set before
			// Start.
			wpfThread.SetApartmentState(ApartmentState.STA);
			wpfThread.Start();

			// Waits with no timeout, so the request blocks as long as the worker runs.
			evt.WaitOne(); // Suspend our thread and let the WPF thread generate the side oane
			// Only the file name is returned because the caller builds a URL under ~/test/; if
			// rendering failed, cubeImageFilename is still null.
			return Path.GetFileName(cubeImageFilename);
		}

		public void UpdateCube()
		{
			string filename = CreateCube();
			imgCube.ImageUrl = "~/test/" + filename;
			imgCube.Visible = true;
		}

		protected void tmrCube_Tick(object sender, EventArgs e)
		{
			UpdateCube();
		}

		/// <summary>
		/// Builds a column chart of ten random values spaced REFRESH_MS apart, ending now. It saves
		/// the chart as a GUID-named PNG in basePath and returns the full path.
		/// </summary>
		string DrawGraph(string basePath)
		{
			// Set the thread's locale so that dates are formatted corrcetly
			LocalizationHelper.SetThreadPreferredLanguage(Request);

			System.Web.UI.DataVisualization.Charting.Chart chart = new System.Web.UI.DataVisualization.Charting.Chart();
			// Integer division halves the graph width, and the next line makes the chart square.
			chart.Width = System.Web.UI.WebControls.Unit.Pixel(RealtimeGraph.ImageWidthPixels / 2);
			chart.Height = chart.Width;
			chart.TextAntiAliasingQuality = System.Web.UI.DataVisualization.Charting.TextAntiAliasingQuality.Normal;

			chart.BackSecondaryColor = System.Drawing.Color.White; // Background colour for Chart instead of transparent
			chart.BackColor = System.Drawing.Color.White; // Background colour for Chart instead of transparent
			chart.BackGradientStyle = System.Web.UI.DataVisualization.Charting.GradientStyle.TopBottom;
 			chart.BorderColor = System.Drawing.Color.Red;
			chart.BorderWidth = 0;
			chart.BorderSkin.SkinStyle = System.Web.UI.DataVisualization.Charting.BorderSkinStyle.None;
			
			// Create the ChartArea that other points will be drawn onto
			System.Web.UI.DataVisualization.Charting.ChartArea chartArea = new System.Web.UI.DataVisualization.Charting.ChartArea("CA");
			chart.ChartAreas.Add(chartArea);

			chartArea.BorderWidth = 0;

			chartArea.ShadowOffset = 0;
			chartArea.ShadowColor = System.Drawing.Color.White;
 			chartArea.BackColor = System.Drawing.Color.White;

			chartArea.Area3DStyle.LightStyle = System.Web.UI.DataVisualization.Charting.LightStyle.Realistic;
			chartArea.Area3DStyle.Inclination = 30;
			chartArea.Area3DStyle.Rotation = 30;
			chartArea.Area3DStyle.IsRightAngleAxes = true;

			System.Web.UI.DataVisualization.Charting.Series series = new System.Web.UI.DataVisualization.Charting.Series("S");
			series.ChartArea = "CA";
			series.BorderWidth = 0;
			chart.Series.Add(series);

			series.XAxisType = System.Web.UI.DataVisualization.Charting.AxisType.Primary;
			series.YAxisType = System.Web.UI.DataVisualization.Charting.AxisType.Primary;

			// F0 shows the Y labels with no decimals.
			chartArea.AxisY.LabelStyle.Format = "{0:F0}";
            series.YValueType = System.Web.UI.DataVisualization.Charting.ChartValueType.Int32;
			series.XValueType = System.Web.UI.DataVisualization.Charting.ChartValueType.Time;

			chartArea.AxisX.MajorGrid.Enabled = true;
			chartArea.AxisX.MinorGrid.Enabled = false;
			chartArea.AxisY.MajorGrid.Enabled = true;
			chartArea.AxisY.MinorGrid.Enabled = false;

			// Configure the visual display for the graph
			chartArea.Area3DStyle.Enable3D = false;
			series.ChartType = System.Web.UI.DataVisualization.Charting.SeriesChartType.Column;
			// An alpha of 100 out of 255 makes the red bars semi-transparent.
			series.Color = System.Drawing.Color.FromArgb(100, System.Drawing.Color.Red);// data series graph bar colour

			// Generate random data
			List<float> dataValues = new List<float>();
			Random rand = new Random();

			// Each value falls in the range 0 up to but not including 100.
			for (int i = 0; i < 10; i++)
			{
				dataValues.Add((float)(100 * rand.NextDouble()));
			}

			// Now create the datapoints and add to the series
			for (int i = 0; i < dataValues.Count; i++)
			{
				float dataValue = dataValues[i];

				// Oldest first: for i = 0 with ten values, msAgo = 9 * 5000 = 45000, and the last
				// point gets 0, which is now.
				int msAgo = ((dataValues.Count - 1) - i) * REFRESH_MS;
				DateTime time = DateTime.Now - TimeSpan.FromMilliseconds(msAgo);

				System.Web.UI.DataVisualization.Charting.DataPoint dp = new System.Web.UI.DataVisualization.Charting.DataPoint();

				// With ten values, (10 - 1) * 5000 = 45000 is below 120000 (two minutes), so the
				// seconds format is chosen.
				if ((dataValues.Count - 1) * REFRESH_MS >= 120000)
				{
					chartArea.AxisX.LabelStyle.Format = "{HH:mm}";
				}
				else
				{
					chartArea.AxisX.LabelStyle.Format = "{HH:mm:ss}";
				}
				

				dp.SetValueXY(time, dataValue);

				series.Points.Add(dp);
			}

			System.Drawing.Font axisFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
			chartArea.AxisX.TitleFont = axisFont;
			chartArea.AxisY.TitleFont = axisFont;

			// Make axis label fonts smaller
			System.Drawing.Font labelAxisFont = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);
			chartArea.AxisX.LabelStyle.Font = labelAxisFont;
			chartArea.AxisY.LabelStyle.Font = labelAxisFont;

			string fileName = Guid.NewGuid().ToString() + IMAGE_FILE_EXTENSION;
			fileName = Path.Combine(basePath, fileName);

			// The finally block disposes the stream even if SaveImage throws; disposing after
			// Close has no further effect.
			Stream outStr = File.Create(fileName);
			try
			{
				chart.SaveImage(outStr);
				outStr.Close();
			}
			finally
			{
				if (outStr != null)
				{
					((IDisposable)outStr).Dispose();
				}
			}

			// Cleanup after creating our image
			axisFont.Dispose();
			// The fonts are disposed only after SaveImage, because the chart uses them while
			// rendering.
			labelAxisFont.Dispose();

			return fileName;
		}
	}
}
