using System;
using System.Collections.Generic;
using System.Threading;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;

namespace RealTime.Tests
{
    /// <summary>
    /// What a DataAnalyser sends for one switch: the switch, agents, a hunt group with its members, and
    /// calls queued on the hunt group then answered by an agent or lost. As its encoder does, a call's
    /// receiving end changes in place, its first-time flags are cleared once sent, and the watermark
    /// counts the updates sent.
    /// </summary>
    internal sealed class Scenario
    {
        private readonly IRealTimeStatServiceInterface _client;
        private int _callId;

        public Scenario(IRealTimeStatServiceInterface client, int baseId)
        {
            _client = client;
            SwitchId = baseId;
            HuntGroupId = baseId + 1;
            AgentIds = new[] { baseId + 2, baseId + 3 };
            _callId = baseId * 10;
        }

        /// <summary>How long before it is answered or lost a call has been queued.</summary>
        public const int QueuedSeconds = 6;

        public int SwitchId { get; private set; }
        public int HuntGroupId { get; private set; }
        public int[] AgentIds { get; private set; }

        public void Configure()
        {
            SwitchUnit unit = new SwitchUnit();
            unit.SwitchID = SwitchId;
            unit.Name = "switch" + SwitchId;
            unit.IP = "127.0.0.1";
            unit.Status = SwitchConfigurationStatus.Active;
            unit.CreateDate = DateTime.Now;
            _client.AddSwitchUnit(unit);

            AgentToHG membership = new AgentToHG();
            membership.AgentHGList = new List<AgentHG>();
            foreach (int agentId in AgentIds)
            {
                Agent agent = new Agent();
                agent.AgentID = agentId;
                agent.SwitchID = SwitchId;
                agent.ShortName = "agent" + agentId;
                agent.Extension = (200 + agentId % 100).ToString();
                agent.CreateDate = DateTime.Now;
                _client.AddAgent(agent);
                AgentHG member = new AgentHG();
                member.AgentID = agentId;
                member.HGID = HuntGroupId;
                member.CreateDate = DateTime.Now;
                membership.AgentHGList.Add(member);
            }

            HG huntGroup = new HG();
            huntGroup.HGID = HuntGroupId;
            huntGroup.SwitchID = SwitchId;
            huntGroup.Name = "queue" + HuntGroupId;
            huntGroup.Extension = "300";
            huntGroup.CreateDate = DateTime.Now;
            _client.AddHG(huntGroup);
            _client.AddAgentsToHG(membership);
        }

        /// <summary>Queues an inbound call on the hunt group and returns it.</summary>
        public CallList QueueCall(int queuedSeconds = QueuedSeconds)
        {
            CallList call = new CallList();
            call.CallListUID = Guid.NewGuid();
            call.CallID = ++_callId;
            call.SwitchID = SwitchId;
            call.CategoryID = (short)CallSourceEnum.InBound;
            call.CLI = "0123456789";
            call.CreateDate = DateTime.Now.AddSeconds(-10);
            call.EndList = new List<CallEnd>();
            CallEnd queued = NewEnd(call, CallStateEnum.Queuing, 0);
            queued.IsNew = true;
            queued.FirstQueued = true;
            queued.Queued = true;
            queued.QueueStartTime = call.CreateDate;
            queued.StateCreateDate = DateTime.Now.AddSeconds(-queuedSeconds);
            call.EndList.Add(queued);
            call.NewCallEndsWaterMark = 1;
            _client.AddCall(call);
            return call;
        }

        /// <summary>The agent answers the queued call; the call then clears.</summary>
        public void Answer(CallList call, int agentId)
        {
            CallEnd connected = Update(call, CallStateEnum.Connected);
            connected.AgentID = agentId;
            connected.IsAnswered = true;
            connected.FirstAnswered = true;
            _client.UpdateCall(call);
        }

        /// <summary>The caller hangs up while the call is still queued.</summary>
        public void Abandon(CallList call)
        {
            CallEnd lost = Update(call, CallStateEnum.Queuing);
            lost.IsLost = true;
            lost.DestroyDate = DateTime.Now;
            _client.UpdateCall(call);
        }

        /// <summary>The queued end leaves the queue in the given state; the next update is counted.</summary>
        private static CallEnd Update(CallList call, CallStateEnum state)
        {
            CallEnd end = call.EndList[0];
            end.IsNew = false;
            end.FirstQueued = false;
            end.QueueCleared = true;
            end.StateID = (short)state;
            end.StateCreateDate = DateTime.Now;
            call.NewCallEndsWaterMark++;
            return end;
        }

        private CallEnd NewEnd(CallList call, CallStateEnum state, int agentId)
        {
            CallEnd end = new CallEnd();
            end.CallEndUID = Guid.NewGuid();
            end.CallListUID = call.CallListUID;
            end.CallID = call.CallID;
            end.SwitchID = SwitchId;
            end.CategoryID = call.CategoryID;
            end.HGID = HuntGroupId;
            end.OriginalHGID = HuntGroupId;
            end.IsHGCall = true;
            end.AgentID = agentId;
            end.StateID = (short)state;
            end.CallCreateDate = call.CreateDate;
            end.CreateDate = DateTime.Now;
            end.StateCreateDate = DateTime.Now;
            return end;
        }

        public static StatRequest HuntGroupStat(short statId, int huntGroupId)
        {
            StatRequest request = new StatRequest();
            request.StatId = statId;
            request.StatGroupId = StatGroup.Huntgroup;
            request.CallType = CallStatType.Incoming;
            request.TargetId = huntGroupId;
            return request;
        }

        public static StatRequest AgentStat(short statId, int agentId, int huntGroupId)
        {
            StatRequest request = new StatRequest();
            request.StatId = statId;
            request.StatGroupId = StatGroup.Agent;
            request.CallType = CallStatType.Incoming;
            request.TargetId = agentId;
            request.ParentId = huntGroupId;
            return request;
        }

        /// <summary>
        /// Asks for the statistics until each has the expected value (the fulfilment engine updates
        /// registered statistics in the background) and returns the last answer.
        /// </summary>
        public List<StatResult> WaitForStats(List<StatRequest> requests, Func<List<StatResult>, bool> done)
        {
            List<StatResult> results = _client.RequestStats(requests);
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (!done(results) && DateTime.Now < deadline)
            {
                Thread.Sleep(300);
                results = _client.RequestStats(requests);
            }
            return results;
        }
    }
}
