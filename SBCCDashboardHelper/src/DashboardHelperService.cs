/*
 * Exposes a service that renders 3D dashboard cubes to PNG files and lets a caller request
 * shutdown. Each render call starts a dedicated STA thread, because WPF controls can only be
 * created and laid out on such a thread. On that thread it builds an alarms or scatter cube, sizes
 * and renders it offscreen, and exports it to a folder. The calling thread blocks until the worker
 * finishes, then either returns the image file name or logs and rethrows the worker's exception.
 * Shutdown only signals an event that the host supplied through the constructor.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Threading;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.DashboardHelper;
using Galdevia.SBCC.WebClient.RichPresentation;

namespace SBCCDashboardHelper
{
    /// <summary>
    /// One instance serves every call and calls may run in parallel. This works because each render
    /// keeps its event, exception and result in locals of its own call, and the only shared field
    /// is the read-only shutdown event.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(Namespace = "http://Galdevia.SBCC.WebClient.BusinessLogic/2010/05", 
                                          Name = "GaldeviaSbccDBHService", ConfigurationName = "GaldeviaSbccDBHConfig", 
                                          InstanceContextMode = System.ServiceModel.InstanceContextMode.Single, 
                                          ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
    internal class DashboardHelperService : IDashboardHelperServiceInterface
    {
        /// <summary>
        /// The host owns this event; being an AutoResetEvent, each Set releases one waiter and then
        /// resets.
        /// </summary>
        private readonly AutoResetEvent m_shutdownEvent;

        internal DashboardHelperService(AutoResetEvent shutdownEvent)
        {
            m_shutdownEvent = shutdownEvent;
        }

        #region IDashboardHelperServiceInterface Interface

        public string RenderAlarms3DCube(AlarmsCubeParameters cubeParameters)
        {
            string cubeImageFilename = null;
            Thread staThread = null;

            try
            {
                // Signalled in the worker's finally block, so the caller is released on success
                // and on failure alike.
                AutoResetEvent evt = new AutoResetEvent(false);
                // Written by the worker and read by the caller only after Join, which makes the
                // write visible before the check.
                Exception threadException = null;
                staThread = new Thread(new ThreadStart(delegate
                {
                    try
                    {
                        AlarmsCube cube = new AlarmsCube()
                        {
                            Width = cubeParameters.WidthPixels,
                            Height = cubeParameters.HeightPixels,
                            BaseLabelRows = cubeParameters.BaseLabelRows,
                            BaseLabelColumns = cubeParameters.BaseLabelColumns,
                            BaseImageUrl = cubeParameters.BaseFaceImagePath,
                            LeftSideImageUrl = cubeParameters.LeftFaceImagePath,
                            RightSideImageUrl = cubeParameters.RightFaceImagePath,
                            OutsideImageUrl = cubeParameters.OutsideFaceImagePath
                        };

                        // The cube is never placed in a window, so WPF never lays it out by
                        // itself. Measure and Arrange must be called explicitly with the requested
                        // pixel size before it can be rendered and exported.
                        Size size = new Size(cube.Width, cube.Height);
                        cube.Measure(size);
                        cube.Arrange(new Rect(size));
                        cube.UpdateLayout();
                        cube.ForceRender();

                        cubeImageFilename = RenderedImageExporter.EncodeToPNGImage(cube, cubeParameters.OutputImageFolderPath);
                    }
                    catch (Exception exc)
                    {
                        // Kept rather than thrown, because an unhandled exception on this thread
                        // would end the process instead of reaching the service caller.
                        threadException = exc;
                    }
                    finally
                    {                        
                        evt.Set();
                        // Shuts down the dispatcher that belongs to this worker thread, so nothing
                        // on it outlives the render.
                        System.Windows.Threading.Dispatcher.CurrentDispatcher.InvokeShutdown();
                    }
                }));

                staThread.Name = "RenderAlarms3DCubeThread";
                // Apartment state must be set before Start; WPF objects fail to construct on an
                // MTA thread.
                staThread.SetApartmentState(ApartmentState.STA);
                // A background thread does not keep the process alive if the host exits
                // mid-render.
                staThread.IsBackground = true;
                staThread.Start();

                evt.WaitOne();
                evt.Close();
                evt.Dispose();

                // Waiting on the event alone could return while the finally block is still
                // shutting down the dispatcher. Join makes sure the thread has fully ended first.
                staThread.Join();

                if (threadException != null)
                {
                    // Moves the worker's failure onto the calling thread, so the catch below logs
                    // it and the service call fails.
                    throw threadException;
                }
            }
            catch (Exception ex)
            {
                // Also covers failures outside the worker, such as thread creation. The bare throw
                // keeps the stack trace of the exception being rethrown.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }

            return cubeImageFilename;
        }

        /// <summary>
        /// Follows the same thread, wait and exception flow as RenderAlarms3DCube, but builds a
        /// scatter cube from data points and axis settings.
        /// </summary>
        public string RenderStatistics3DCube(StatisticsCubeParameters cubeParameters)
        {
            string cubeImageFilename = null;
            Thread staThread = null;

            try
            {
                AutoResetEvent evt = new AutoResetEvent(false);
                Exception threadException = null;
                staThread = new Thread(new ThreadStart(delegate
                {
                    try
                    {
                        ScatterCube cube = new ScatterCube()
                        {
                            Width = cubeParameters.WidthPixels,
                            Height = cubeParameters.HeightPixels
                        };

                        // Copies contract points into WPF points one by one, keeping their order;
                        // for example (1, 2, 3) becomes a Point3D with X=1, Y=2, Z=3. An empty
                        // list yields an empty plot. A null Points collection throws here and
                        // comes back to the caller as threadException.
                        System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D> points = new System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D>();
                        foreach (Galdevia.SBCC.WebClient.DashboardHelper.Point3D point in cubeParameters.Points)
                        {
                            System.Windows.Media.Media3D.Point3D point3d = new System.Windows.Media.Media3D.Point3D(point.X, point.Y, point.Z);
                            points.Add(point3d);
                        }

                        cube.Points = points;
                        cube.SurfacePlot = cubeParameters.SurfacePlot;
                        cube.AxisXLabel = cubeParameters.AxisXLabel;
                        cube.AxisYLabel = cubeParameters.AxisYLabel;
                        cube.AxisZLabel = cubeParameters.AxisZLabel;
                        cube.AxisXFloatingPoint = cubeParameters.AxisXFloatingPoint;
                        cube.AxisYFloatingPoint = cubeParameters.AxisYFloatingPoint;
                        cube.AxisZFloatingPoint = cubeParameters.AxisZFloatingPoint;
                        cube.AxisXPercentage = cubeParameters.AxisXPercentage;
                        cube.AxisYPercentage = cubeParameters.AxisYPercentage;
                        cube.AxisZPercentage = cubeParameters.AxisZPercentage;
                        cube.AxisXTimespan = cubeParameters.AxisXTimespan;
                        cube.AxisYTimespan = cubeParameters.AxisYTimespan;
                        cube.AxisZTimespan = cubeParameters.AxisZTimespan;
                        cube.FloatingValueFormatter = cubeParameters.FloatingValueFormatter;

                        // The same explicit layout pass as the alarms cube, needed because this
                        // control is never shown on screen.
                        Size size = new Size(cube.Width, cube.Height);
                        cube.Measure(size);
                        cube.Arrange(new Rect(size));
                        cube.UpdateLayout();
                        cube.ForceRender();

                        cubeImageFilename = RenderedImageExporter.EncodeToPNGImage(cube, cubeParameters.OutputImageFolderPath);
                    }
                    catch (Exception exc)
                    {
                        threadException = exc;
                    }
                    finally
                    {
                        evt.Set();
                        System.Windows.Threading.Dispatcher.CurrentDispatcher.InvokeShutdown();
                    }
                }));

                staThread.Name = "RenderStatistics3DCubeThread";
                staThread.SetApartmentState(ApartmentState.STA);
                staThread.IsBackground = true;
                staThread.Start();

                evt.WaitOne();
                evt.Close();
                evt.Dispose();

                staThread.Join();

                if (threadException != null)
                {
                    throw threadException;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }

            return cubeImageFilename;
        }

        /// <summary>
        /// Does nothing when the host passed no event; otherwise it wakes one thread waiting for
        /// shutdown.
        /// </summary>
        public void Shutdown()
        {
            if (m_shutdownEvent != null)
            {
                m_shutdownEvent.Set();
            }
        }

        #endregion IDashboardHelperServiceInterface Interface
    }
}
