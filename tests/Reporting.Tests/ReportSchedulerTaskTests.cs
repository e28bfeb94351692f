using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace Reporting.Tests
{
    /// <summary>Starts the Historical Reporting site (062, scripts/site.sh) on this area's port and stops it afterwards.</summary>
    public sealed class HistoricalReportingSite : IDisposable
    {
        public const int Port = 9651;

        public HistoricalReportingSite()
        {
            Site(string.Empty);
        }

        public void Dispose()
        {
            Site(" stop");
        }

        private static void Site(string stop)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Galdevia.sln")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            var start = new ProcessStartInfo("bash", "scripts/site.sh 062_GaldeviaSBCCServicesHistoricalRe/web " + Port + stop)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }
    }

    /// <summary>015: the scheduled historical report task, as Program.Main builds it, against the Historical Reporting service.</summary>
    public class ReportSchedulerTaskTests : IClassFixture<HistoricalReportingSite>
    {
        [Fact]
        public void TaskCallsTheHistoricalServiceWithItsServiceAccountWhichTheServiceAuthenticates()
        {
            Type task = Type.GetType("Galdevia.SBCC.ReportSchedulerTask.ExecuteScheduledTask, Galdevia.SBCC.ReportSchedulerTask", true);

            // The constructor asks the service for its report connection queue size with the task's service account;
            // the account is kept hidden in the code and is not in the test database, so the service refuses it.
            var error = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(task, true));

            Assert.Contains("GetReportConnectionQueueSize failed", error.InnerException.Message);
            Assert.Contains("security token could not be authenticated", error.InnerException.InnerException.Message);
        }
    }
}
