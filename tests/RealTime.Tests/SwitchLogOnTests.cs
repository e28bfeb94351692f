/*
 * Checks that a switch's log-on name and password are kept by the service and read back from
 * storage after a restart. Instead of using a fixture, it starts its own process twice on a port
 * of its own. It adds the switch, sends a new password, and sends the switch again without a
 * log-on. It then checks the cache of a fresh process and finally deletes the row.
 */
using System;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Xunit;

namespace RealTime.Tests
{
    public class SwitchLogOnTests
    {
        private const int Port = 9320;

        private static bool Cached(ServiceProcess service, int switchId, string userName, string password)
        {
            // True only if the cached switch carries exactly this log-on.
            return service.Client.GetSwitchCache().Exists(s => s.SwitchID == switchId && s.SSIUserName == userName && s.SSIPassword == password);
        }

        [Fact]
        public void ASwitchsPhoneSystemLogOnIsStoredWithItAndReadBackAfterARestart()
        {
            SwitchUnit unit = new SwitchUnit();
            unit.SwitchID = -1;
            unit.Name = "SwitchLogOnTests-" + Guid.NewGuid().ToString("N");
            unit.IP = "127.0.0.1";
            unit.Status = SwitchConfigurationStatus.Active;
            unit.CreateDate = DateTime.Now;
            unit.SSIUserName = "sbcc";
            unit.SSIPassword = "first";
            // Starts at -1, so the delete in finally removes nothing if adding the switch fails.
            int switchId = -1;
            try
            {
                using (ServiceProcess service = new ServiceProcess(Port))
                {
                    switchId = service.Client.AddSwitchUnit(unit);
                    // Sent again with its id and a new log-on: stored and cached.
                    unit.SwitchID = switchId;
                    unit.SSIPassword = "second";
                    Assert.Equal(switchId, service.Client.AddSwitchUnit(unit));
                    Assert.True(Cached(service, switchId, "sbcc", "second"));
                    // The DataAnalyser's own adds come without a log-on (its agent blanks it): the stored one stays.
                    unit.SwitchID = -1;
                    unit.SSIUserName = string.Empty;
                    unit.SSIPassword = string.Empty;
                    // Although it is sent with -1, the switch gets the same id back.
                    Assert.Equal(switchId, service.Client.AddSwitchUnit(unit));
                }
                // This second process starts after the first was disposed, so it can only have the
                // log-on from storage.
                using (ServiceProcess service = new ServiceProcess(Port))
                {
                    Assert.True(Cached(service, switchId, "sbcc", "second"));
                }
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblSwitch WHERE SwitchID = @p0", switchId);
            }
        }
    }
}
