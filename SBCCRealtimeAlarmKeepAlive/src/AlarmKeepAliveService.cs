/*
 * Runs the alarm keep-alive work as a Windows service and passes the command-line arguments to its
 * base class. OnStart may create a diagnostic FormMain and starts AlarmKeepAliveImpl with that
 * form or with null. On Windows NT version 6 or later it also starts DashboardHelperCreator.
 * OnStop shuts the same parts down in the same order. A failure in either path is rethrown as an
 * ApplicationException that carries the SERVICE_FAILED resource text and keeps the original
 * exception as its inner exception.
 */
using System;
using System.Configuration;
using System.Configuration.Install;
using System.ServiceProcess;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services;

namespace SBCCRealtimeAlarmKeepAlive
{
    public class AlarmKeepAliveService : ServiceDebuggerInstallerBase
    {
        // Main form for testing
        private static FormMain m_mainForm;

        /// <summary>
        /// Construtor
        /// </summary>
        public AlarmKeepAliveService(string[] args)
            : base(Properties.Resources.SERVICE_NAME, args)
        {
            // Only Stop is accepted; pause, shutdown, power and session events are left unhandled,
            // and ServiceBase writes no automatic start or stop entries to the event log.
            this.AutoLog = false;
            this.CanHandlePowerEvent = false;
            this.CanHandleSessionChangeEvent = false;
            this.CanPauseAndContinue = false;
            this.CanShutdown = false;
            this.CanStop = true;

            // Create installer
            this.ServiceInstaller = new AlarmKeepAliveServiceInstaller();
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // The form is considered only when RunningAservice is false; otherwise m_mainForm
                // stays null and both workers run without any UI output.
                if (!RunningAservice)
                {
                    bool showUI;

                    // Show UI?
                    showUI = false;
                    if (System.Configuration.ConfigurationManager.AppSettings["ShowUI"] != null)
                    {
                        // A ShowUI value other than true or false makes bool.Parse throw, and the
                        // catch below turns that into a start failure.
                        showUI = bool.Parse(ConfigurationManager.AppSettings["ShowUI"]);
                    }

                    if (showUI)
                    {
                        m_mainForm = new FormMain();
                        m_mainForm.Show();
                    }
                }

                // Start alarm keep alive impl
                AlarmKeepAliveImpl.Start(m_mainForm);

                // Could use VersionString but breaks testing...
                OperatingSystem os = Environment.OSVersion;
                if ((os.Platform == PlatformID.Win32NT) && (os.Version.Major >= 6))
                {
                    // Is Windows Vista or later. Start the dashboard helper creator
                    DashboardHelperCreator.Start(m_mainForm);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(Properties.Resources.SERVICE_FAILED, ex);
            }
        }

        protected override void OnStop()
        {
            try
            {
                // Remove form
                if (!RunningAservice)
                {
                    if (m_mainForm != null)
                    {
                        m_mainForm.Hide();
                        // AllowClosure must be set before Close, or FormClosing cancels the close.
                        // Setting it also turns later AddOutput calls into no-ops, including the
                        // call that DashboardHelperCreator.Stop makes after this point.
                        m_mainForm.AllowClosure = true;
                        m_mainForm.Close();
                    }
                }

                // Stop alarm keep alive impl
                AlarmKeepAliveImpl.Stop();

                // Stop helper creator
                DashboardHelperCreator.Stop();
            }
            catch (Exception ex)
            {
                throw new ApplicationException(Properties.Resources.SERVICE_FAILED, ex);
            }
        }
    }
}
