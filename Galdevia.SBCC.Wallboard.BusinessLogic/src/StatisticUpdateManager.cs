/*
 * Runs a background loop that polls the statistics of all registered wallboard cells every
 * UpdateIntervalSeconds. On each poll it turns the cells into one batch of requests to the
 * realtime service, or makes up values in demo mode, and waits for the asynchronous answer. It
 * merges the answer into reference-counted per-cell entries and then waits while the page's
 * dispatcher hands a snapshot of every value to the handler. The entry dictionary is shared
 * between callers on the page's thread and the polling thread, so both use it only under m_sync.
 * Nothing is delivered until SetUpdateHandler and Start have both run, and Start also stores the
 * configuration lists that the lookups and value conversion read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Activity = Galdevia.SBCC.Foundation.ServiceAgents.managementService.Activity;
using CallScope = Galdevia.SBCC.Wallboard.BusinessLogic.Entities.CallScope;
using HuntGroupState = Galdevia.SBCC.Foundation.ServiceAgents.managementService.HuntGroupState;
using StatGroup = Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.StatGroup;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// Polls the realtime service for the statistics of the wallboard's cells every UpdateIntervalSeconds, keeps the
    /// latest value of each and hands them all to the update handler on the page's thread. Also holds the
    /// configuration the wallboard was started with (queues, agents, statistics, states) for lookups.
    /// </summary>
    public static class StatisticUpdateManager
    {
        /// <summary>
        /// The kind of value a statistic holds: None before the first poll, Request while it is asked for, Null when
        /// the service has no value for it (e.g. no state), Error for a statistic the configuration doesn't know.
        /// </summary>
        public enum StatisticValueType
        {
            None,
            Request,
            Null,
            Error,
            /// <summary>
            /// Numeric, TimeSpan, Textual and EnumText are set by the matching StatisticValue
            /// setters; an EnumText value is a Textual one whose seconds are always 0.
            /// </summary>
            Numeric,
            TimeSpan,
            Textual,
            EnumText
        }

        /// <summary>
        /// A time span with the state it belongs to (the queue or agent state for time-in-state statistics, else 0).
        /// </summary>
        public class StateTimeSpan
        {
            public StateTimeSpan(TimeSpan timeSpan, int id)
            {
                TimeSpan = timeSpan;
                ID = id;
            }

            public TimeSpan TimeSpan { get; private set; }
            public int ID { get; private set; }
        }

        /// <summary>
        /// One statistic value as the cells show it.
        /// </summary>
        public class StatisticValue
        {
            /// <summary>
            /// A new value stays None until a setter or SetType runs. A setter changes only the
            /// fields of its own kind, and Equals ignores the fields of other kinds.
            /// </summary>
            public StatisticValue()
            {
                Type = StatisticValueType.None;
            }

            public StatisticValueType Type { get; private set; }
            public float NumericValue { get; private set; }
            public bool IsPercentage { get; private set; }
            public bool IsFloatingPoint { get; private set; }
            public string TextualValue { get; private set; }
            public StateTimeSpan TimeSpanValue { get; private set; }

            public void SetType(StatisticValueType type)
            {
                Type = type;
            }

            public void SetNumericValue(float value, bool percentage, bool floatingPoint)
            {
                Type = StatisticValueType.Numeric;
                NumericValue = value;
                IsPercentage = percentage;
                IsFloatingPoint = floatingPoint;
            }

            public void SetTimeSpanValue(TimeSpan value, int stateId)
            {
                Type = StatisticValueType.TimeSpan;
                TimeSpanValue = new StateTimeSpan(value, stateId);
            }

            /// <summary>
            /// A text with the state it names and the seconds spent in it.
            /// </summary>
            public void SetTextualValue(string value, int stateId, int seconds)
            {
                Type = StatisticValueType.Textual;
                TextualValue = value;
                TimeSpanValue = new StateTimeSpan(TimeSpan.FromSeconds(seconds), stateId);
            }

            /// <summary>
            /// The order matters: SetTextualValue sets the type to Textual, and the next line then
            /// overrides it to EnumText.
            /// </summary>
            public void SetEnumTextValue(string value, int stateId)
            {
                SetTextualValue(value, stateId, 0);
                Type = StatisticValueType.EnumText;
            }

            /// <summary>
            /// Two values are equal when they have the same kind and the same payload for it.
            /// Numeric compares only NumericValue and ignores the percentage and floating-point
            /// flags. TimeSpan compares both the span and the state id, and the textual kinds
            /// compare only the text. None, Request, Null and Error equal any value of the same
            /// kind. Update uses this to decide whether a poll changed anything.
            /// </summary>
            public override bool Equals(object obj)
            {
                StatisticValue other = obj as StatisticValue;
                if (other == null || other.Type != Type)
                {
                    return false;
                }
                switch (Type)
                {
                    case StatisticValueType.Numeric:
                        return other.NumericValue == NumericValue;
                    case StatisticValueType.TimeSpan:
                        return other.TimeSpanValue.TimeSpan == TimeSpanValue.TimeSpan && other.TimeSpanValue.ID == TimeSpanValue.ID;
                    case StatisticValueType.Textual:
                    case StatisticValueType.EnumText:
                        return other.TextualValue == TextualValue;
                    default:
                        return true;
                }
            }

            public override int GetHashCode()
            {
                // Hashing only the type agrees with Equals, because equal values always share a
                // type.
                return Type.GetHashCode();
            }
        }

        /// <summary>
        /// A statistic shown by one or more cells, with its latest value.
        /// </summary>
        private class Entry
        {
            /// <summary>
            /// The number of AddStatistic calls not yet matched by RemoveStatistic; the entry is
            /// removed when this reaches zero.
            /// </summary>
            public int References;
            /// <summary>
            /// How many more polls must report modified, whatever the value; each poll lowers it by
            /// one, even a poll that failed.
            /// </summary>
            public int ForceCount;
            /// <summary>
            /// Starts as Request, so the handler can tell a cell that is still waiting from one
            /// with an answer.
            /// </summary>
            public StatisticValue Value = RequestedValue();
        }

        /// <summary>
        /// The value of a statistic asked for and not yet answered.
        /// </summary>
        private static StatisticValue RequestedValue()
        {
            StatisticValue value = new StatisticValue();
            value.SetType(StatisticValueType.Request);
            return value;
        }

        private const int DEFAULT_UPDATE_INTERVAL_SECONDS = 5;
        /// <summary>
        /// The sleep between polls is cut into 100 ms steps so that a cleared m_run is noticed
        /// quickly.
        /// </summary>
        private const int WAIT_STEP_MS = 100;
        /// <summary>
        /// A poll waits up to 30 s for the service's answer and up to 30 s for the handler, and
        /// Stop waits 4 s for the thread to end.
        /// </summary>
        private const int REQUEST_TIMEOUT_MS = 30000;
        private const int HANDLER_TIMEOUT_MS = 30000;
        private const int STOP_TIMEOUT_MS = 4000;
        /// <summary>
        /// Exclusive upper bounds passed to Random.Next for made-up numbers and made-up seconds.
        /// </summary>
        private const int DEMO_MAXIMUM_VALUE = 50;
        private const int DEMO_MAXIMUM_SECONDS = 600;

        /// <summary>
        /// Keyed by copies of the registered cells. Every read or write happens under m_sync,
        /// because callers add and remove cells while the polling thread walks the dictionary.
        /// </summary>
        private static readonly Dictionary<QueueStatisticCell, Entry> m_statistics = new Dictionary<QueueStatisticCell, Entry>();
        private static readonly object m_sync = new object();
        /// <summary>
        /// Used only on the polling thread, through DemoValue.
        /// </summary>
        private static readonly Random m_random = new Random();

        private static Thread m_thread;
        /// <summary>
        /// Volatile so the polling thread sees Stop's false without locking; it also keeps Start
        /// from starting a second thread.
        /// </summary>
        private static volatile bool m_run;
        private static int m_updateIntervalSeconds = DEFAULT_UPDATE_INTERVAL_SECONDS;

        /// <summary>
        /// Read into locals at the end of every poll. While either is null, polls still run but
        /// deliver nothing.
        /// </summary>
        private static DependencyObject m_page;
        private static IStatisticsUpdate m_handler;

        /// <summary>
        /// Set by Start and read by the lookup methods and value conversion. Any of them may be
        /// null, which the lookups treat as not found.
        /// </summary>
        private static List<StatLookup> m_queueStatistics;
        private static List<StatLookup> m_agentStatistics;
        private static List<HuntGroupState> m_queueStates;
        private static List<HuntGroup> m_queues;
        private static List<CSR> m_agents;
        private static List<Activity> m_agentActivities;
        private static List<CSR> m_queueAgents;
        /// <summary>
        /// Used to rebuild cell keys from the service's results, so it must match the ViewId of the
        /// registered cells.
        /// </summary>
        private static int m_supervisorViewId;
        private static int m_supervisorUserId;
        private static RealtimeServiceManager m_realtimeManager;

        /// <summary>
        /// Passes the answer from the service callback to the polling thread. Update clears
        /// m_answer and resets the event before each request, the callback stores the answer and
        /// then sets the event, and Update waits on it.
        /// </summary>
        private static readonly AutoResetEvent m_answered = new AutoResetEvent(false);
        private static RequestStatsCompletedEventArgs m_answer;
        /// <summary>
        /// Server clock minus client clock, added to the client's UTC time to estimate the server's
        /// time. For example, server 10:00:05 and client 10:00:00 give +5 s. It stays zero in demo
        /// mode and until the server time reference arrives.
        /// </summary>
        private static TimeSpan m_serverTimeOffset = TimeSpan.Zero;

        /// <summary>
        /// Runs without the realtime service: values are made up on the client.
        /// </summary>
        public static bool DemoMode { get; set; }

        /// <summary>
        /// The alarms of the realtime service when the wallboard started.
        /// </summary>
        public static ObservableCollection<AddAlarmRequest> Alarms { get; set; }

        /// <summary>
        /// The polling loop rereads this at every 100 ms step, so a change takes effect during the
        /// current wait. A value of zero or less throws and leaves the old interval in place.
        /// </summary>
        public static int UpdateIntervalSeconds
        {
            get { return m_updateIntervalSeconds; }
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentException("Update interval must be greater than zero", "value");
                }
                m_updateIntervalSeconds = value;
            }
        }

        /// <summary>
        /// The handler is called on the page's thread with every update.
        /// </summary>
        public static void SetUpdateHandler(DependencyObject page, IStatisticsUpdate handler)
        {
            if (page == null)
            {
                throw new ArgumentNullException("page", "User interface element was null");
            }
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Object supporting statistics update was null");
            }

            m_page = page;
            m_handler = handler;
        }

        /// <summary>
        /// Every call replaces the configuration, but only a call made while stopped starts a
        /// thread. A second call while running therefore just refreshes the lists the running loop
        /// reads. realtimeManager may be null only in demo mode.
        /// </summary>
        public static void Start(List<StatLookup> queueStatistics, List<StatLookup> agentStatistics, List<HuntGroupState> queueStates,
            List<HuntGroup> queues, int supervisorViewId, int supervisorUserId, RealtimeServiceManager realtimeManager,
            List<CSR> agents, List<Activity> agentActivities, List<CSR> queueAgents)
        {
            if (realtimeManager == null && !DemoMode)
            {
                throw new ArgumentNullException("realtimeManager", "Realtime service manager was null");
            }

            m_queueStatistics = queueStatistics;
            m_agentStatistics = agentStatistics;
            m_queueStates = queueStates;
            m_queues = queues;
            m_supervisorViewId = supervisorViewId;
            m_supervisorUserId = supervisorUserId;
            m_realtimeManager = realtimeManager;
            m_agents = agents;
            m_agentActivities = agentActivities;
            m_queueAgents = queueAgents;

            if (!m_run)
            {
                m_run = true;
                m_thread = new Thread(new ThreadStart(UpdateThreadRun));
                // A background thread never keeps the process alive.
                m_thread.IsBackground = true;
                m_thread.Name = "StatisticUpdateManagerThread";
                m_thread.Start();
            }
        }

        /// <summary>
        /// Clears the flag, which the loop checks between polls and at each sleep step, then waits
        /// up to 4 s. A poll that is waiting on a request or on the handler can take longer than
        /// that. Join then gives up and the thread ends on its own after its current wait.
        /// </summary>
        public static void Stop()
        {
            if (m_run)
            {
                m_run = false;
                m_thread.Join(STOP_TIMEOUT_MS);
                m_thread = null;
            }
        }

        /// <summary>
        /// Starts polling the cell's statistic; forceCount updates after this report it as modified even when its value
        /// stays the same. A cell added twice needs removing twice.
        /// </summary>
        public static void AddStatistic(QueueStatisticCell cell, int forceCount)
        {
            if (cell == null)
            {
                throw new ArgumentNullException("cell", "Statistic cell was null");
            }

            bool added = false;
            lock (m_sync)
            {
                Entry entry;
                if (!m_statistics.TryGetValue(cell, out entry))
                {
                    entry = new Entry();
                    // The key is a copy, so later changes to the caller's cell don't move it.
                    m_statistics.Add(new QueueStatisticCell(cell), entry);
                    added = true;
                }
                entry.References++;
                // Keeps the larger of the pending and the requested counts, so a new add never
                // shortens forcing already pending. For example, pending 3 and an add with 1 keep
                // 3.
                entry.ForceCount = Math.Max(entry.ForceCount, forceCount);
            }

            // The supervisor view watches each queue that a cell shows.
            if (added && !DemoMode && cell.QueueId != Queue.SYSTEM_HGID)
            {
                // Called after leaving m_sync, and only when the first reference to a non-system
                // queue's cell is added.
                ViewSettingsManager.CreateHuntGroupView(cell.QueueId);
            }
        }

        public static void AddStatistic(QueueStatisticCell cell)
        {
            // A new cell, or one added again, is reported modified on at least the next poll.
            AddStatistic(cell, 1);
        }

        /// <summary>
        /// An unknown cell is ignored. The entry is removed only when its last reference goes, and
        /// only then is the queue's view deleted, mirroring AddStatistic.
        /// </summary>
        public static void RemoveStatistic(QueueStatisticCell cell)
        {
            if (cell == null)
            {
                throw new ArgumentNullException("cell", "Statistic cell was null");
            }

            bool removed = false;
            lock (m_sync)
            {
                Entry entry;
                // Because && short-circuits, the count is lowered only for an entry that exists.
                if (m_statistics.TryGetValue(cell, out entry) && --entry.References <= 0)
                {
                    m_statistics.Remove(cell);
                    removed = true;
                }
            }

            if (removed && !DemoMode && cell.QueueId != Queue.SYSTEM_HGID)
            {
                ViewSettingsManager.DeleteHuntGroupView(cell.QueueId);
            }
        }

        /// <summary>
        /// Hands changed supervisor view settings to the services; the next update reports every statistic modified.
        /// </summary>
        public static void UpdateViewSettings(ViewSettings viewSettings)
        {
            if (!DemoMode)
            {
                ViewSettingsManager.Update(viewSettings);
            }

            lock (m_sync)
            {
                foreach (Entry entry in m_statistics.Values)
                {
                    // Forcing at least one poll makes the handler receive modified even if no
                    // value changed.
                    entry.ForceCount = Math.Max(entry.ForceCount, 1);
                }
            }
        }

        /// <summary>
        /// The agents of a queue (all agents for the system queue), null before they are known.
        /// </summary>
        public static List<CSR> GetAgent(int queueId)
        {
            // For the system queue this returns the stored list itself; for any other queue it
            // returns a new filtered list.
            if (queueId == Queue.SYSTEM_HGID)
            {
                return m_agents;
            }
            if (m_queueAgents == null)
            {
                return null;
            }
            return m_queueAgents.FindAll(agent => agent.HgId == queueId);
        }

        public static HuntGroup GetQueue(int queueId)
        {
            return m_queues == null ? null : m_queues.Find(queue => queue.HuntGroupId == queueId);
        }

        public static StatLookup GetStatistic(int statisticId)
        {
            // Queue statistics are searched first, so an id found in both lists resolves to the
            // queue statistic.
            StatLookup statistic = m_queueStatistics == null ? null : m_queueStatistics.Find(s => s.StatId == statisticId);
            if (statistic == null && m_agentStatistics != null)
            {
                statistic = m_agentStatistics.Find(s => s.StatId == statisticId);
            }
            return statistic;
        }

        private static void UpdateThreadRun()
        {
            if (!DemoMode)
            {
                // Time-in-state statistics count from a start time on the server's clock.
                m_realtimeManager.GetServerTimeReference(RealtimeServiceManager_GetServerTimeReference);
            }

            while (m_run)
            {
                try
                {
                    Update();
                }
                catch (Exception ex)
                {
                    // A failed update is recorded; the next one is tried all the same.
                    ExceptionManager.SaveLastException(ex, DebugTools.STORAGE_APPLICATION_NAME);
                }

                // Sleeps in 100 ms steps and checks m_run at each one. For example, a 5 s interval
                // is 50 steps, and Stop is seen within one step of the sleep.
                for (int waited = 0; m_run && waited < m_updateIntervalSeconds * 1000; waited += WAIT_STEP_MS)
                {
                    Thread.Sleep(WAIT_STEP_MS);
                }
            }
        }

        /// <summary>
        /// One poll: asks for every statistic, stores the answers and hands all values to the handler. A failed poll
        /// keeps the last values and is reported as not updated.
        /// </summary>
        private static void Update()
        {
            List<QueueStatisticCell> cells;
            lock (m_sync)
            {
                // The keys are copied under the lock so the batch can be built without holding it.
                // Cells added during the poll get values on the next poll. Answers for cells
                // removed in the meantime are dropped, because the merge walks m_statistics again.
                cells = new List<QueueStatisticCell>(m_statistics.Keys);
            }
            if (cells.Count == 0)
            {
                // With no cells, nothing is requested and the handler is not called.
                return;
            }

            bool updated = true;
            Dictionary<QueueStatisticCell, StatisticValue> answers = new Dictionary<QueueStatisticCell, StatisticValue>();
            if (DemoMode)
            {
                foreach (QueueStatisticCell cell in cells)
                {
                    answers[cell] = DemoValue(cell);
                }
            }
            else
            {
                ObservableCollection<StatRequest> requests = new ObservableCollection<StatRequest>();
                foreach (QueueStatisticCell cell in cells)
                {
                    requests.Add(CreateRequest(cell));
                }

                m_answer = null;
                m_answered.Reset();
                m_realtimeManager.RequestStats(requests, RealtimeServiceManager_RequestStats);
                // Waits up to 30 s. A timeout, a service error or a missing result marks the poll
                // as not updated, but the stored values are still delivered.
                RequestStatsCompletedEventArgs answer = m_answered.WaitOne(REQUEST_TIMEOUT_MS) ? m_answer : null;
                if (answer == null || answer.Error != null || answer.Result == null)
                {
                    updated = false;
                }
                else
                {
                    foreach (StatResult result in answer.Result)
                    {
                        // Each answer is keyed by a cell rebuilt from the result and the
                        // supervisor view id. It is used only where that key equals a registered
                        // cell; other answers are ignored in the merge.
                        answers[new QueueStatisticCell(result, m_supervisorViewId)] = CreateValue(result);
                    }
                }
            }

            bool modified = false;
            Dictionary<QueueStatisticCell, StatisticValue> values = new Dictionary<QueueStatisticCell, StatisticValue>();
            lock (m_sync)
            {
                foreach (KeyValuePair<QueueStatisticCell, Entry> statistic in m_statistics)
                {
                    StatisticValue value;
                    if (answers.TryGetValue(statistic.Key, out value))
                    {
                        // modified becomes true if any answered value differs from the stored one.
                        // The forced counts below can also set it, even when nothing was answered.
                        modified |= !value.Equals(statistic.Value.Value);
                        statistic.Value.Value = value;
                    }
                    if (statistic.Value.ForceCount > 0)
                    {
                        statistic.Value.ForceCount--;
                        modified = true;
                    }
                    // The handler receives its own dictionary, so it never touches m_statistics or
                    // needs m_sync.
                    values.Add(statistic.Key, statistic.Value.Value);
                }
            }

            DependencyObject page = m_page;
            IStatisticsUpdate handler = m_handler;
            if (page != null && handler != null)
            {
                // completed is passed to the handler to set. The poll waits up to 30 s for it, so
                // the next poll does not start while the page is still handling this one.
                ManualResetEvent completed = new ManualResetEvent(false);
                page.Dispatcher.BeginInvoke(delegate()
                {
                    handler.UpdateStatistics(values, updated, modified, completed);
                });
                completed.WaitOne(HANDLER_TIMEOUT_MS);
            }
        }

        private static StatRequest CreateRequest(QueueStatisticCell cell)
        {
            StatRequest request = new StatRequest();
            request.statid = (short)cell.StatisticId;
            request.viewId = cell.ViewId;
            // Any call scope other than Internal, External or Both is requested as none.
            switch (cell.CallScope)
            {
                case CallScope.Internal:
                    request.CallType = CallStatType.internalcalls;
                    break;
                case CallScope.External:
                    request.CallType = CallStatType.externalcalls;
                    break;
                case CallScope.Both:
                    request.CallType = CallStatType.both;
                    break;
                default:
                    request.CallType = CallStatType.none;
                    break;
            }

            // An agent's statistic within a queue has the queue as parent; a queue's (0: all queues) has none.
            if (cell.AgentId != 0)
            {
                request.StatGroupId = StatGroup.queuegroup;
                request.targetID = cell.AgentId;
                request.parentId = cell.QueueId;
            }
            else
            {
                request.StatGroupId = StatGroup.Huntgroup;
                request.targetID = cell.QueueId;
            }
            return request;
        }

        private static StatisticValue CreateValue(StatResult result)
        {
            StatisticValue value = new StatisticValue();
            // The kind of value comes from the statistic's configuration. An unknown id gives
            // Error. A state statistic gives Null when the state id is 0, otherwise the time spent
            // in the state or the state's name. Other time statistics read svalue as seconds, and
            // all the rest are numeric with the configured flags.
            StatLookup statistic = GetStatistic(result.statid);
            if (statistic == null)
            {
                value.SetType(StatisticValueType.Error);
            }
            else if (statistic.HasStateAlarms)
            {
                // State statistics: the state and since when it holds, of the agent or of the queue.
                bool agent = result.StatGroupId == StatGroup.queuegroup;
                int stateId = agent ? (result.agState == null ? 0 : result.agState.actvityId) : (result.hgState == null ? 0 : result.hgState.actvityId);
                DateTime start = agent ? (result.agState == null ? DateTime.MinValue : result.agState.startDate) : (result.hgState == null ? DateTime.MinValue : result.hgState.startDate);
                if (stateId == 0)
                {
                    value.SetType(StatisticValueType.Null);
                }
                else if (statistic.IsTimespan)
                {
                    // For example, client UTC 12:00:00 with an offset of +2 s and a state start of
                    // 11:59:30 UTC gives 32 s in state. A negative result from clock skew is
                    // clamped to zero on the next line.
                    TimeSpan inState = DateTime.UtcNow + m_serverTimeOffset - start.ToUniversalTime();
                    value.SetTimeSpanValue(inState < TimeSpan.Zero ? TimeSpan.Zero : inState, stateId);
                }
                else
                {
                    value.SetEnumTextValue(GetStateName(agent, stateId), stateId);
                }
            }
            else if (statistic.IsTimespan)
            {
                // For example, an svalue of 90 gives 1 min 30 s, with no state (id 0).
                value.SetTimeSpanValue(TimeSpan.FromSeconds(result.svalue), 0);
            }
            else
            {
                value.SetNumericValue(result.svalue, statistic.IsPercentage, statistic.IsFloatingPoint);
            }
            return value;
        }

        /// <summary>
        /// Falls back to the id's digits when the state is not configured. For example, an unknown
        /// agent activity 7 gives "7".
        /// </summary>
        private static string GetStateName(bool agent, int stateId)
        {
            if (agent)
            {
                Activity activity = m_agentActivities == null ? null : m_agentActivities.Find(a => a.ActivityId == stateId);
                return activity == null ? stateId.ToString() : activity.ActivityName;
            }
            HuntGroupState state = m_queueStates == null ? null : m_queueStates.Find(s => s.StateId == stateId);
            return state == null ? stateId.ToString() : state.StateName;
        }

        /// <summary>
        /// A made-up value of the statistic's kind for the demo wallboard.
        /// </summary>
        private static StatisticValue DemoValue(QueueStatisticCell cell)
        {
            // Chooses the kind the same way CreateValue does, but never yields Null or Error. An
            // unknown statistic becomes a plain number. A state statistic with no configured
            // states falls through to the time or numeric branch.
            StatisticValue value = new StatisticValue();
            StatLookup statistic = GetStatistic(cell.StatisticId);
            bool agent = cell.AgentId != 0;
            int stateCount = agent ? (m_agentActivities == null ? 0 : m_agentActivities.Count) : (m_queueStates == null ? 0 : m_queueStates.Count);
            if (statistic != null && statistic.HasStateAlarms && stateCount > 0)
            {
                // Picks one of the configured states at random, so the demo only shows states that
                // exist in the configuration.
                int stateId = agent ? m_agentActivities[m_random.Next(stateCount)].ActivityId : m_queueStates[m_random.Next(stateCount)].StateId;
                if (statistic.IsTimespan)
                {
                    value.SetTimeSpanValue(TimeSpan.FromSeconds(m_random.Next(DEMO_MAXIMUM_SECONDS)), stateId);
                }
                else
                {
                    value.SetEnumTextValue(GetStateName(agent, stateId), stateId);
                }
            }
            else if (statistic != null && statistic.IsTimespan)
            {
                value.SetTimeSpanValue(TimeSpan.FromSeconds(m_random.Next(DEMO_MAXIMUM_SECONDS)), 0);
            }
            else
            {
                bool percentage = statistic != null && statistic.IsPercentage;
                // Random.Next's bound is exclusive, so percentages draw 0 to 99 and other numbers
                // draw 0 to 49.
                value.SetNumericValue(m_random.Next(percentage ? 100 : DEMO_MAXIMUM_VALUE), percentage, statistic != null && statistic.IsFloatingPoint);
            }
            return value;
        }

        private static void RealtimeServiceManager_RequestStats(object sender, RequestStatsCompletedEventArgs e)
        {
            // Only stores the answer and wakes the waiting poll; the answer is stored before the
            // event is set.
            m_answer = e;
            m_answered.Set();
        }

        private static void RealtimeServiceManager_GetServerTimeReference(object sender, GetServerTimeReferenceCompletedEventArgs e)
        {
            if (e.Error == null && e.Result != null)
            {
                // The offset is server UTC minus client UTC when the answer is handled. For
                // example, server 10:00:07 and client 10:00:05 give +2 s. If the call failed, the
                // offset stays as it was.
                m_serverTimeOffset = e.Result._serverUTCTime - DateTime.UtcNow;
            }
        }
    }
}
