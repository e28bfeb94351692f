/*
 * Periodically sends a GET request to a local web page on a low-priority background thread. It
 * discards the response and logs any failure to the event log. Whether the thread runs, how often
 * it fires and which URL it calls come from app settings, read once in the static constructor,
 * with the field defaults used when a setting is absent. StartInvokeThread launches the loop only
 * when it is enabled. StopInvokeThread, also reached through Dispose, clears the run flag, sets
 * the shutdown event so the loop wakes from its wait and exits, then joins the thread.
 */
using System;
using System.Diagnostics;
using System.Configuration;
using System.Threading;
using System.Net;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services;

namespace Galdevia.SBCC.PrinterDiscovery.BusinessLogic
{
    public class ClientInvoker : IDisposable
    {
        private const bool m_defaultInvokeEnabled = false;  //should be disabled by default
        private static readonly bool m_invokeEnabled = m_defaultInvokeEnabled;

        private const int m_defaultInvokeIntervalMs = 900000;   //15 minutes
        private static readonly int m_invokeIntervalMs = m_defaultInvokeIntervalMs;
        
        private Thread m_invokeThread;
        private bool m_invokeThreadRun = false;
        /// <summary>
        /// Set only by StopInvokeThread, so the loop's interval wait ends at once on shutdown
        /// instead of running out the full interval.
        /// </summary>
        private readonly AutoResetEvent m_invokeShutdownEvent = new AutoResetEvent(false);

        private static readonly Uri m_webClientLocalUrl = new Uri("http://localhost/CCRWebClient/Default.aspx", UriKind.Absolute);
        /// <summary>
        /// Request timeout of 300000 ms, which is five minutes, a third of the default 15-minute
        /// interval.
        /// </summary>
        private const int m_requestTimeoutMs = 300000;  

        /// <summary>
        /// Each setting replaces its default only when present; a present but malformed value makes
        /// Boolean.Parse, Int32.Parse or the Uri constructor throw, which surfaces as a
        /// TypeInitializationException the first time the class is used.
        /// </summary>
        static ClientInvoker()
        {
            if (ConfigurationManager.AppSettings[PrinterDiscoveryDefinitions.WebClientInvokeThreadEnabledSettingName] != null)
                m_invokeEnabled = Boolean.Parse(ConfigurationManager.AppSettings[PrinterDiscoveryDefinitions.WebClientInvokeThreadEnabledSettingName]);

            if (ConfigurationManager.AppSettings[PrinterDiscoveryDefinitions.WebClientInvokeThreadIntervalMsSettingName] != null)
                m_invokeIntervalMs = Int32.Parse(ConfigurationManager.AppSettings[PrinterDiscoveryDefinitions.WebClientInvokeThreadIntervalMsSettingName]);

            if (ConfigurationManager.AppSettings[PrinterDiscoveryDefinitions.WebClientInvokeURLSettingName] != null)
                m_webClientLocalUrl = new Uri(ConfigurationManager.AppSettings[PrinterDiscoveryDefinitions.WebClientInvokeURLSettingName]);
        }

        ~ClientInvoker()
        {
            // With false, Dispose(bool) does nothing, so the thread is stopped only through an
            // explicit Dispose call.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void StartInvokeThread()
        {
            // When disabled, no thread is created and m_invokeThreadRun stays false, so a later
            // StopInvokeThread call does nothing.
            if (m_invokeEnabled)
            {
                m_invokeThreadRun = true;
                m_invokeThread = new Thread(InvokeThreadRun);
                m_invokeThread.Priority = ThreadPriority.Lowest;
                // As a background thread it does not keep the process alive if StopInvokeThread is
                // never called.
                m_invokeThread.IsBackground = true;
                m_invokeThread.Name = "ClientInvokerThread";
                m_invokeThread.Start();
            }
        }

        public void StopInvokeThread()
        {
            if (m_invokeThreadRun && m_invokeThread != null)    //has thread been started
            {
                // The flag is cleared before the event is set, so when the worker's wait returns,
                // the loop condition is already false and no further request is sent.
                m_invokeThreadRun = false;
                
                m_invokeShutdownEvent.Set();
                m_invokeThread.Join();
                m_invokeThread = null;

                // The event is released only after Join, when the worker can no longer be waiting
                // on it.
                m_invokeShutdownEvent.Close();
                m_invokeShutdownEvent.Dispose();
            }
        }
        
        internal void InvokeThreadRun()
        {
            try
            {
                bool wasClientInvokeTimedOut = false;
                while (m_invokeThreadRun)
                {
                    //there is no point in taking another snapshot just to WebClient 
                    //if the last one has timed out - so skip the extra traffic
                    //(hoping that the PD snapshot request did not timed out too)
                    if (!wasClientInvokeTimedOut)
                    {
                        try
                        {   //do not care about the response...
                            // Creating the request inside the inner try means a bad URL or a
                            // network error is logged, and the loop still goes on to the next
                            // interval.
                            WebRequest wr = WebRequest.Create(m_webClientLocalUrl);                            
                            wr.Method = "GET";
                            wr.ContentLength = 0;
                            wr.Timeout = m_requestTimeoutMs;
                            using (WebResponse wres = wr.GetResponse())
                            { wres.Close(); }
                        }
                        catch (Exception clientProcessException)
                        {
                            EventLogger.LogNonResource(EventLogger.EventLogSource.PrinterDiscovery, EventLogEntryType.Error, 
                                clientProcessException.ToString());
                        }
                    }
                    // WaitOne returns true when the shutdown event is set and false when the
                    // interval elapses, so this flag becomes true only after StopInvokeThread;
                    // after a plain interval timeout the next request is sent.
                    wasClientInvokeTimedOut = m_invokeShutdownEvent.WaitOne(m_invokeIntervalMs, false);                    
                }
            }
            catch (Exception e)
            {
                //some unknown error or something sort of ending normally and w/o error - say good bye
                if (!(e is ThreadAbortException))
                {
                    // Any exception that escapes the loop ends the thread, and every one except
                    // ThreadAbortException is written to both the trace log and the event log
                    // first.
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.PrinterDiscovery, EventLogEntryType.Error, e.ToString());
                }
            }
        }

        private void Dispose(bool disposing)
        {
            // StopInvokeThread itself also checks whether the thread was started, so calling it
            // here is harmless if it never ran.
            if (disposing && m_invokeThread != null)
                StopInvokeThread();
        }
    }
}
