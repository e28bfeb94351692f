/*
 * Starts the real-time service on its own port, sends an agent's log-on activity and then its end
 * through the client, and checks in tblAgentActivity that they make a single row whose stored
 * start and end match what was sent. A fixed agent id keeps the counts to this test's rows, which
 * are deleted whether or not the test passes.
 */
using System;
using System.Threading;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Xunit;

namespace RealTime.Tests
{
    public class AgentActivityTests
    {
        private const int Port = 9342;
        private const int AgentId = 93420;

        /// <summary>
        /// A log-on as the DataAnalyser sends it (no call: CallListID -1) is stored without an end; its end (the
        /// agent, the activity, its start and end) then ends that row.
        /// </summary>
        [Fact]
        public void AnActivitySentAndEndedIsStoredWithItsStartAndEnd()
        {
            // Both times are taken once and reused, so the end message names the same start as the
            // log-on and the stored values can be compared with the sent ones.
            DateTime start = DateTime.Now.AddMinutes(-5), end = DateTime.Now;
            try
            {
                using (ServiceProcess service = new ServiceProcess(Port))
                {
                    AgentActivity logOn = new AgentActivity();
                    logOn.AgentID = AgentId;
                    logOn.ActivityID = 8;
                    logOn.StartDate = start;
                    logOn.CallListID = -1;
                    service.Client.AddAgentActivity(logOn);
                    Assert.Equal(1L, WaitForRows("EndDate IS NULL"));

                    AgentActivity ended = new AgentActivity();
                    ended.AgentID = AgentId;
                    ended.ActivityID = 8;
                    ended.StartDate = start;
                    ended.EndDate = end;
                    service.Client.EndAgentActivity(ended);
                    Assert.Equal(1L, WaitForRows("EndDate IS NOT NULL"));
                }
                // Checked after the service is disposed: still one row, so the end updated the
                // open row rather than adding another.
                Assert.Equal(1L, TestDatabase.Scalar("SELECT count(*) FROM tblAgentActivity WHERE AgentID = @p0", AgentId));
                DateTime storedStart = (DateTime)TestDatabase.Scalar("SELECT StartDate FROM tblAgentActivity WHERE AgentID = @p0", AgentId);
                DateTime storedEnd = (DateTime)TestDatabase.Scalar("SELECT EndDate FROM tblAgentActivity WHERE AgentID = @p0", AgentId);
                Assert.True(Math.Abs((storedStart - start).TotalMilliseconds) < 1);
                Assert.True(Math.Abs((storedEnd - end).TotalMilliseconds) < 1);
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblAgentActivity WHERE AgentID = @p0", AgentId);
            }
        }

        /// <summary>The engine stores activities every 5 s: waits until the agent has a row as asked.</summary>
        private static long WaitForRows(string condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            long rows;
            // Polls every 500 ms for up to 30 seconds and returns the last count, 0 on timeout,
            // leaving the caller's assert to fail; the condition is pasted into the SQL text, so
            // callers pass only fixed fragments.
            while ((rows = (long)TestDatabase.Scalar("SELECT count(*) FROM tblAgentActivity WHERE AgentID = @p0 AND " + condition, AgentId)) == 0
                && DateTime.Now < deadline)
            {
                Thread.Sleep(500);
            }
            return rows;
        }
    }
}
