using System.Diagnostics;

namespace Galdevia.SBCC.ReportSchedulerTask
{
    partial class ExecuteScheduledTask
    {
        /// <summary>
        /// Starts the program with the arguments and returns at once (the Adobe reader prints and exits by itself).
        /// </summary>
        private static void RunExecutableWithoutWait(string executable, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(executable, arguments);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            Process.Start(startInfo).Dispose();
        }
    }
}
