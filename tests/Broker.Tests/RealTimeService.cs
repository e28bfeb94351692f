/*
 * Starts the real-time statistics service executable under mono on a test's port and builds WCF
 * clients for it. Url gives the address that Client and Start share, and Start also passes a
 * management address on the same port. Start then polls the service through Client until it
 * answers. UnderVirtualDisplay rewraps a ProcessStartInfo to run under xvfb-run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Xunit;

namespace Broker.Tests
{
    /// <summary>The real-time statistics service (078), started from its exe on a test's port.</summary>
    internal static class RealTimeService
    {
        internal static string Url(int port)
        {
            return "http://127.0.0.1:" + port + "/GaldeviaSbccRTSvc/Service";
        }

        internal static IRealTimeStatServiceInterface Client(int port)
        {
            // Each call builds a new factory and channel, and the unlimited message size keeps
            // large replies from being rejected.
            return new ChannelFactory<IRealTimeStatServiceInterface>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(Url(port))).CreateChannel();
        }

        internal static Process Start(int port)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(TestHost.Root, "Galdevia.Sbcc.RealTimeStatsDataService/bin/Galdevia.Sbcc.RealTimeStatsDataService.exe")
                + "\" /address:" + Url(port) + " /management:http://127.0.0.1:" + port + "/GaldeviaSbccRTSvc/Management");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + TestHost.EventLogDir;
            Process service = Process.Start(info);
            // The empty handlers and asynchronous reads keep draining the redirected output, so a
            // full pipe cannot stall the service.
            service.OutputDataReceived += delegate { };
            service.ErrorDataReceived += delegate { };
            service.BeginOutputReadLine();
            service.BeginErrorReadLine();
            // A CommunicationException means the service is not listening yet, and running out of
            // time fails the test.
            Assert.True(TestHost.WaitFor(() =>
            {
                try { return Client(port).DiagnosticsGetUpTime() != null; }
                catch (CommunicationException) { return false; }
            }, 60000), "the real-time service did not answer");
            return service;
        }

        /// <summary>A program that needs a display (WinForms), run under a virtual one; the shell it
        /// starts in becomes the program, so its id is written to pidFile.</summary>
        internal static ProcessStartInfo UnderVirtualDisplay(ProcessStartInfo program, string pidFile)
        {
            // Single quotes are stripped because they would end the bash -c string, and exec
            // replaces the shell with mono, so the id written to pidFile is mono's.
            program.Arguments = "-a bash -c 'echo $$ > \"" + pidFile + "\"; exec mono " + program.Arguments.Replace("'", "") + "'";
            program.FileName = "xvfb-run";
            return program;
        }
    }
}
