/*
 * Reads and writes the statistics database through stored procedures over one open connection. The
 * Fill methods load switches, hunt groups, agents, memberships and view thresholds into
 * dictionaries keyed by id. The Add methods insert rows and return or set the id the procedure
 * gives back. InitDataConnection must succeed first: every method checks isConnected and returns
 * an empty collection, -1, false or nothing when it fails, and the write methods catch exceptions
 * and keep the message in LastException. Completed calls go through AddCall to UpdateCall, which
 * writes each end using the queue start and answer time kept earlier by KeepEndTimes;
 * ForgetEndTimes drops those times once their calls are gone.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.DataAccess;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;

namespace Galdevia.Sbcc.RealTimeStatsEngine.DataTier
{
    /// <summary>
    /// Data tier of the statistics cache for what the DataAnalyser sends: it reads the persisted switch,
    /// hunt group, agent and view configuration when the cache starts, and writes the switches, agents and hunt
    /// groups new to it, new calls, completed calls with their ends, agent activities, hunt group memberships and the
    /// last statistics reset. Same connection as DataAccessorClient.
    /// Trunk groups, voicemail groups and extensions are not persisted: the DataAnalyser sends them again
    /// when it registers, so their collections start empty.
    /// </summary>
    public class DataAccessorDataAnalyzer
    {
        /// <summary>
        /// Created by InitDataConnection together with connection. Every query and procedure call
        /// in this class goes through it.
        /// </summary>
        private DatabaseAccessBlockManager daMgr;
        private System.Data.Common.DbConnection connection;
        /// <summary>
        /// Keyed first by call (CallListUID), then by end (CallEndUID). Slot 0 holds the queue
        /// start and slot 1 the answer time, and DateTime.MinValue in a slot means not yet seen.
        /// KeepEndTimes, ForgetEndTimes and KeptEndTimes all lock this outer dictionary before
        /// touching it.
        /// </summary>
        private readonly Dictionary<Guid, Dictionary<Guid, DateTime[]>> _endTimes = new Dictionary<Guid, Dictionary<Guid, DateTime[]>>();

        /// <summary>
        /// Message of the most recent caught exception. It is never cleared, so after a later
        /// success it still holds the earlier message.
        /// </summary>
        string _lastException;
        public string LastException
        {
            get { return _lastException; }
        }

        public bool isConnected()
        {
            // This is the gate for every Fill and Add method; a null or non-open connection makes
            // them return their empty or failure value.
            return connection != null && connection.State == ConnectionState.Open;
        }

        public bool InitDataConnection()
        {
            bool success = false;
            try
            {
                // Any previous connection is closed and dropped first, so calling this again
                // reconnects instead of leaving the old connection open.
                if (null != connection)
                {
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                }
                System.Configuration.Configuration appConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Reads the named entry from the executable's own config file. A missing entry
                // makes the indexer return null, and the resulting exception is caught below: the
                // method returns false and keeps the message.
                string connectionString = appConfig.ConnectionStrings.ConnectionStrings["CallData ConnectionString"].ConnectionString;
                daMgr = new DatabaseAccessBlockManager(connectionString, true, true, 60);
                connection = daMgr.CreateConnection();
                connection.Open();
                // Success is judged by the state after Open, not merely by Open not throwing.
                success = connection.State == ConnectionState.Open;
            }
            catch (Exception ex) { success = false; _lastException = ex.Message; }
            return success;
        }

        /// <summary>
        /// huntGroupStates is only created when null and is never filled here, so the caller gets
        /// back a dictionary to fill itself. Unlike the write methods, this reader has no
        /// try/catch, so a query failure reaches the caller.
        /// </summary>
        public Dictionary<int, HG> FillHuntGroups(ref Dictionary<int, HGState> huntGroupStates)
        {
            Dictionary<int, HG> huntGroups = new Dictionary<int, HG>();
            if (huntGroupStates == null)
            {
                huntGroupStates = new Dictionary<int, HGState>();
            }
            if (!isConnected()) return huntGroups;
            // A null parameter array runs the procedure with no arguments.
            using (IDataReader reader = daMgr.ExecuteReader("spRealTimeGetHuntGroups", null))
            {
                while (reader.Read())
                {
                    HG hg = new HG();
                    hg.HGID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["HGID"]);
                    hg.SwitchID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["SwitchID"]);
                    hg.Name = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Name"]);
                    hg.Extension = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Extension"]);
                    hg.CreateDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["CreateDate"]);
                    // Assigning through the indexer rather than Add means a repeated HGID
                    // overwrites the earlier row instead of throwing.
                    huntGroups[hg.HGID] = hg;
                }
            }
            return huntGroups;
        }

        public Dictionary<int, SwitchUnit> FillSwitches(bool includeDestroyed)
        {
            Dictionary<int, SwitchUnit> switches = new Dictionary<int, SwitchUnit>();
            if (!isConnected()) return switches;
            // includeDestroyed is passed to the procedure unchanged; any filtering happens there,
            // not in this loop.
            DatabaseSPParameter[] parameters = { new DatabaseSPParameter("@includeDestroyed", DbType.Boolean, ParameterDirection.Input, includeDestroyed) };
            using (IDataReader reader = daMgr.ExecuteReader("spRealTimeGetSwitches", parameters))
            {
                while (reader.Read())
                {
                    SwitchUnit unit = new SwitchUnit();
                    unit.SwitchID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["SwitchID"]);
                    unit.Name = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Name"]);
                    unit.IP = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["IP"]);
                    unit.DAIP = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["DAIP"]);
                    unit.FirmwareVersion = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["FirmwareVersion"]);
                    unit.DomainName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["DomainName"]);
                    unit.SSIUserName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["SSIUserName"]);
                    unit.SSIPassword = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["SSIPassword"]);
                    unit.MacAddressUpper = (long)DatabaseAccessUtility.GetValue(typeof(long), reader["MacAddressUpper"]);
                    unit.MacAddressLower = (long)DatabaseAccessUtility.GetValue(typeof(long), reader["MacAddressLower"]);
                    unit.Status = (SwitchConfigurationStatus)(int)DatabaseAccessUtility.GetValue(typeof(int), reader["StatusID"]);
                    unit.CreateDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["CreateDate"]);
                    // A repeated SwitchID keeps the last row read.
                    switches[unit.SwitchID] = unit;
                }
            }
            return switches;
        }

        /// <summary>
        /// Stores a switch new to the service; its SwitchID from the database, or -1.
        /// </summary>
        public int AddSwitch(SwitchUnit unit)
        {
            if (!isConnected()) return -1;
            try
            {
                // Every nullable string is sent as DBNull.Value when null. The last entry is the
                // output that carries the new id back.
                DatabaseSPParameter[] parameters = {
                    new DatabaseSPParameter("@name", DbType.String, ParameterDirection.Input, (object)unit.Name ?? DBNull.Value),
                    new DatabaseSPParameter("@IP", DbType.String, ParameterDirection.Input, (object)unit.IP ?? DBNull.Value),
                    new DatabaseSPParameter("@DAIP", DbType.String, ParameterDirection.Input, (object)unit.DAIP ?? DBNull.Value),
                    new DatabaseSPParameter("@firmwareVersion", DbType.String, ParameterDirection.Input, (object)unit.FirmwareVersion ?? DBNull.Value),
                    new DatabaseSPParameter("@domainName", DbType.String, ParameterDirection.Input, (object)unit.DomainName ?? DBNull.Value),
                    new DatabaseSPParameter("@macAddressUpper", DbType.Int64, ParameterDirection.Input, unit.MacAddressUpper),
                    new DatabaseSPParameter("@macAddressLower", DbType.Int64, ParameterDirection.Input, unit.MacAddressLower),
                    new DatabaseSPParameter("@statusID", DbType.Int32, ParameterDirection.Input, (int)unit.Status),
                    new DatabaseSPParameter("@SSIUserName", DbType.String, ParameterDirection.Input, (object)unit.SSIUserName ?? DBNull.Value),
                    new DatabaseSPParameter("@SSIPassword", DbType.String, ParameterDirection.Input, (object)unit.SSIPassword ?? DBNull.Value),
                    new DatabaseSPParameter("@SwitchID", DbType.Int32, ParameterDirection.Output, -1) };
                daMgr.ExecuteNonQuery("spRealTimeAddSwitch", parameters);
                // parameters[10] is the @SwitchID output, read after execution. The index must
                // match the array, so inserting a parameter before it means changing this number.
                return Convert.ToInt32(parameters[10].Value);
            }
            catch (Exception ex) { _lastException = ex.Message; return -1; }
        }

        /// <summary>
        /// Stores the phone-system log-on of a switch sent again with its id.
        /// </summary>
        public bool UpdateSwitchLogOn(SwitchUnit unit)
        {
            if (!isConnected()) return false;
            try
            {
                // Only the switch id and the two log-on fields are written; other changes to the
                // switch are not stored by this method.
                DatabaseSPParameter[] parameters = {
                    new DatabaseSPParameter("@switchID", DbType.Int32, ParameterDirection.Input, unit.SwitchID),
                    new DatabaseSPParameter("@SSIUserName", DbType.String, ParameterDirection.Input, (object)unit.SSIUserName ?? DBNull.Value),
                    new DatabaseSPParameter("@SSIPassword", DbType.String, ParameterDirection.Input, (object)unit.SSIPassword ?? DBNull.Value) };
                daMgr.ExecuteNonQuery("spRealTimeUpdateSwitchLogOn", parameters);
                return true;
            }
            catch (Exception ex) { _lastException = ex.Message; return false; }
        }

        /// <summary>
        /// Stores an agent new to the service as a user with the CSR role; its id (UserId), or -1.
        /// </summary>
        public int AddAgent(Agent agent)
        {
            if (!isConnected()) return -1;
            try
            {
                // Agent.ShortName is sent as @username, while FillAgents reads the stored value
                // back into Username.
                DatabaseSPParameter[] parameters = {
                    new DatabaseSPParameter("@switchID", DbType.Int32, ParameterDirection.Input, agent.SwitchID),
                    new DatabaseSPParameter("@username", DbType.String, ParameterDirection.Input, (object)agent.ShortName ?? DBNull.Value),
                    new DatabaseSPParameter("@fullName", DbType.String, ParameterDirection.Input, (object)agent.FullName ?? DBNull.Value),
                    new DatabaseSPParameter("@emailID", DbType.String, ParameterDirection.Input, (object)agent.EmailID ?? DBNull.Value),
                    new DatabaseSPParameter("@extension", DbType.String, ParameterDirection.Input, (object)agent.Extension ?? DBNull.Value),
                    new DatabaseSPParameter("@AgentID", DbType.Int32, ParameterDirection.Output, -1) };
                daMgr.ExecuteNonQuery("spRealTimeAddAgent", parameters);
                // parameters[5] is the @AgentID output.
                return Convert.ToInt32(parameters[5].Value);
            }
            catch (Exception ex) { _lastException = ex.Message; return -1; }
        }

        /// <summary>
        /// Stores a hunt group new to the service; its HGID, or -1.
        /// </summary>
        public int AddHuntGroup(HG huntGroup)
        {
            if (!isConnected()) return -1;
            try
            {
                DatabaseSPParameter[] parameters = {
                    new DatabaseSPParameter("@switchID", DbType.Int32, ParameterDirection.Input, huntGroup.SwitchID),
                    new DatabaseSPParameter("@name", DbType.String, ParameterDirection.Input, (object)huntGroup.Name ?? DBNull.Value),
                    new DatabaseSPParameter("@extension", DbType.String, ParameterDirection.Input, (object)huntGroup.Extension ?? DBNull.Value),
                    new DatabaseSPParameter("@HGID", DbType.Int32, ParameterDirection.Output, -1) };
                daMgr.ExecuteNonQuery("spRealTimeAddHuntGroup", parameters);
                // parameters[3] is the @HGID output. As with the other Add methods, the index must
                // follow any change to the array.
                return Convert.ToInt32(parameters[3].Value);
            }
            catch (Exception ex) { _lastException = ex.Message; return -1; }
        }

        public Dictionary<int, Agent> FillAgents()
        {
            Dictionary<int, Agent> agents = new Dictionary<int, Agent>();
            if (!isConnected()) return agents;
            // No try/catch here either: a query failure reaches the caller, and a repeated AgentID
            // keeps the last row.
            using (IDataReader reader = daMgr.ExecuteReader("spRealTimeGetAgents", null))
            {
                while (reader.Read())
                {
                    Agent agent = new Agent();
                    agent.AgentID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["AgentID"]);
                    agent.SwitchID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["SwitchID"]);
                    agent.Username = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Username"]);
                    agent.FullName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["FullName"]);
                    agent.EmailID = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EmailID"]);
                    agent.Extension = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Extension"]);
                    agent.CreateDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["CreateDate"]);
                    agents[agent.AgentID] = agent;
                }
            }
            return agents;
        }

        public Dictionary<short, TrunkGroup> FillTrunkGroups()
        {
            return new Dictionary<short, TrunkGroup>();
        }

        public Dictionary<short, VMGroup> FillVMGroups()
        {
            return new Dictionary<short, VMGroup>();
        }

        public Dictionary<int, Extension> FillExtensions()
        {
            return new Dictionary<int, Extension>();
        }

        public Dictionary<int, List<int>> FillAgentHG()
        {
            // Maps each agent id to its hunt group ids. An agent with no membership row has no key
            // at all, so callers must use TryGetValue rather than the indexer.
            Dictionary<int, List<int>> membership = new Dictionary<int, List<int>>();
            if (!isConnected()) return membership;
            using (IDataReader reader = daMgr.ExecuteReader("spRealTimeGetAgentHGBridge", null))
            {
                while (reader.Read())
                {
                    int agentId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["AgentID"]);
                    int hgId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["HGID"]);
                    List<int> huntGroups;
                    if (!membership.TryGetValue(agentId, out huntGroups))
                    {
                        huntGroups = new List<int>();
                        membership.Add(agentId, huntGroups);
                    }
                    // A repeated agent and hunt group pair is listed only once.
                    if (!huntGroups.Contains(hgId)) huntGroups.Add(hgId);
                }
            }
            return membership;
        }

        public bool AddAgentsToHG(AgentToHG agentToHuntGroup)
        {
            // A null request or a null list returns false without writing anything.
            if (!isConnected() || agentToHuntGroup == null || agentToHuntGroup.AgentHGList == null) return false;
            try
            {
                // Each pair is written by its own procedure call. If one throws, the method
                // returns false after the earlier pairs have already been sent.
                foreach (AgentHG membership in agentToHuntGroup.AgentHGList)
                {
                    DatabaseSPParameter[] parameters = {
                        new DatabaseSPParameter("@agentID", DbType.Int32, ParameterDirection.Input, membership.AgentID),
                        new DatabaseSPParameter("@HGID", DbType.Int32, ParameterDirection.Input, membership.HGID) };
                    daMgr.ExecuteNonQuery("spRealTimeAddAgentToHG", parameters);
                }
                return true;
            }
            catch (Exception ex) { _lastException = ex.Message; return false; }
        }

        /// <summary>
        /// Writes a new call and sets its CallListID from the database; a call that has one (a completed call)
        /// updates its row instead and stores its ends.
        /// </summary>
        public bool AddCall(CallList call)
        {
            // A positive CallListID marks a call written by an earlier AddCall, so it goes to
            // UpdateCall; zero or less means the call is new.
            if (!isConnected() || call == null) return false;
            if (call.CallListID > 0) return UpdateCall(call);
            try
            {
                // An unset CreateDate (DateTime.MinValue) is replaced by the local time now, so a
                // new row is never written with the minimum date.
                DatabaseSPParameter[] parameters = {
                    new DatabaseSPParameter("@switchID", DbType.Int32, ParameterDirection.Input, call.SwitchID),
                    new DatabaseSPParameter("@categoryID", DbType.Int32, ParameterDirection.Input, (int)call.CategoryID),
                    new DatabaseSPParameter("@callID", DbType.Int32, ParameterDirection.Input, call.CallID),
                    new DatabaseSPParameter("@numberDialled", DbType.String, ParameterDirection.Input, (object)call.NumberDialled ?? DBNull.Value),
                    new DatabaseSPParameter("@DDI", DbType.String, ParameterDirection.Input, (object)call.DDI ?? DBNull.Value),
                    new DatabaseSPParameter("@CLI", DbType.String, ParameterDirection.Input, (object)call.CLI ?? DBNull.Value),
                    new DatabaseSPParameter("@callerName", DbType.String, ParameterDirection.Input, (object)call.CallerName ?? DBNull.Value),
                    new DatabaseSPParameter("@createDate", DbType.DateTime, ParameterDirection.Input, call.CreateDate == DateTime.MinValue ? DateTime.Now : call.CreateDate),
                    new DatabaseSPParameter("@isBroken", DbType.Boolean, ParameterDirection.Input, call.IsBroken),
                    new DatabaseSPParameter("@CallListID", DbType.Int64, ParameterDirection.Output, 0L) };
                daMgr.ExecuteNonQuery("spRealTimeAddCall", parameters);
                // parameters[9] is the @CallListID output. Storing it on the call is what turns
                // the next AddCall for this call into an update.
                call.CallListID = Convert.ToInt64(parameters[9].Value);
                return true;
            }
            catch (Exception ex) { _lastException = ex.Message; return false; }
        }

        /// <summary>
        /// Reached only from AddCall, after its connection and null checks. It writes the call row
        /// first and then one spRealTimeAddCallEnd per end, so every end refers to an already
        /// updated call.
        /// </summary>
        private bool UpdateCall(CallList call)
        {
            try
            {
                DatabaseSPParameter[] parameters = {
                    new DatabaseSPParameter("@CallListID", DbType.Int64, ParameterDirection.Input, call.CallListID),
                    new DatabaseSPParameter("@categoryID", DbType.Int32, ParameterDirection.Input, (int)call.CategoryID),
                    new DatabaseSPParameter("@numberDialled", DbType.String, ParameterDirection.Input, (object)call.NumberDialled ?? DBNull.Value),
                    new DatabaseSPParameter("@DDI", DbType.String, ParameterDirection.Input, (object)call.DDI ?? DBNull.Value),
                    new DatabaseSPParameter("@CLI", DbType.String, ParameterDirection.Input, (object)call.CLI ?? DBNull.Value),
                    new DatabaseSPParameter("@callerName", DbType.String, ParameterDirection.Input, (object)call.CallerName ?? DBNull.Value),
                    new DatabaseSPParameter("@destroyDate", DbType.DateTime, ParameterDirection.Input, DateOrNull(call.DestroyDate)),
                    new DatabaseSPParameter("@isBroken", DbType.Boolean, ParameterDirection.Input, call.IsBroken),
                    new DatabaseSPParameter("@digitsToCO", DbType.String, ParameterDirection.Input, (object)call.DigitsToCO ?? DBNull.Value),
                    new DatabaseSPParameter("@isCallRecorded", DbType.Boolean, ParameterDirection.Input, call.IsCallRecorded),
                    new DatabaseSPParameter("@callbackRequested", DbType.Boolean, ParameterDirection.Input, call.CallbackRequested),
                    new DatabaseSPParameter("@isTransferSetup", DbType.Boolean, ParameterDirection.Input, call.IsTransferSetup) };
                daMgr.ExecuteNonQuery("spRealTimeUpdateCall", parameters);
                // A null EndList writes no ends, and the call still counts as a success.
                foreach (CallEnd end in call.EndList ?? new List<CallEnd>())
                {
                    // kept[0] is the queue start and kept[1] the answer or state time. Below,
                    // @stateCreateDate takes kept[1] and @queueStartTime takes kept[0], the
                    // reverse of the array order.
                    DateTime[] kept = KeptEndTimes(call, end);
                    DatabaseSPParameter[] endParameters = {
                        new DatabaseSPParameter("@CallListID", DbType.Int64, ParameterDirection.Input, call.CallListID),
                        new DatabaseSPParameter("@switchID", DbType.Int32, ParameterDirection.Input, end.SwitchID),
                        new DatabaseSPParameter("@createDate", DbType.DateTime, ParameterDirection.Input, DateOrNull(end.CreateDate)),
                        new DatabaseSPParameter("@destroyDate", DbType.DateTime, ParameterDirection.Input, DateOrNull(end.DestroyDate)),
                        new DatabaseSPParameter("@stateCreateDate", DbType.DateTime, ParameterDirection.Input, DateOrNull(kept[1])),
                        new DatabaseSPParameter("@queueStartTime", DbType.DateTime, ParameterDirection.Input, DateOrNull(kept[0])),
                        new DatabaseSPParameter("@HGID", DbType.Int32, ParameterDirection.Input, end.HGID),
                        new DatabaseSPParameter("@agentID", DbType.Int32, ParameterDirection.Input, end.AgentID),
                        new DatabaseSPParameter("@extensionID", DbType.Int32, ParameterDirection.Input, end.ExtensionID),
                        new DatabaseSPParameter("@VMChannelID", DbType.Int32, ParameterDirection.Input, (int)end.VMChannelID),
                        new DatabaseSPParameter("@trunkChannelID", DbType.Int32, ParameterDirection.Input, (int)end.TrunkChannelID),
                        new DatabaseSPParameter("@accountCode", DbType.String, ParameterDirection.Input, (object)end.AccountCode ?? DBNull.Value),
                        new DatabaseSPParameter("@stateID", DbType.Int32, ParameterDirection.Input, (int)end.StateID),
                        new DatabaseSPParameter("@isVoicemail", DbType.Boolean, ParameterDirection.Input, end.IsVoicemail),
                        new DatabaseSPParameter("@isOverflowed", DbType.Boolean, ParameterDirection.Input, end.IsOverflowed),
                        new DatabaseSPParameter("@overflowedFromHGID", DbType.Int32, ParameterDirection.Input, end.OverflowedFromHGID),
                        new DatabaseSPParameter("@isManualTransfer", DbType.Boolean, ParameterDirection.Input, end.IsManualTransfer),
                        new DatabaseSPParameter("@isAnswered", DbType.Boolean, ParameterDirection.Input, end.IsAnswered),
                        new DatabaseSPParameter("@isRefused", DbType.Boolean, ParameterDirection.Input, end.IsRefused),
                        new DatabaseSPParameter("@isLost", DbType.Boolean, ParameterDirection.Input, end.IsLost),
                        new DatabaseSPParameter("@isHGCall", DbType.Boolean, ParameterDirection.Input, end.IsHGCall),
                        new DatabaseSPParameter("@isRoutingToVoicemail", DbType.Boolean, ParameterDirection.Input, end.IsRoutingToVoicemail),
                        new DatabaseSPParameter("@isAnsweredOther", DbType.Boolean, ParameterDirection.Input, end.IsAnsweredOther),
                        new DatabaseSPParameter("@transferFromAgentID", DbType.Int32, ParameterDirection.Input, end.TransferFromAgentId),
                        new DatabaseSPParameter("@transferToNumber", DbType.String, ParameterDirection.Input, (object)end.TransferToNumber ?? DBNull.Value) };
                    // If any end throws, the method returns false after the call row and the
                    // earlier ends have been written.
                    daMgr.ExecuteNonQuery("spRealTimeAddCallEnd", endParameters);
                }
                return true;
            }
            catch (Exception ex) { _lastException = ex.Message; return false; }
        }

        /// <summary>
        /// Keeps a call end's queue start and answer time as its copies bring them (the first of each), for the
        /// stored end: once the answer has gone out the encoder resets the end's queue start, and the cleared copy's
        /// state time is the clearing, so the stored end takes them from here.
        /// </summary>
        public void KeepEndTimes(CallEnd end)
        {
            // Every reader and writer of _endTimes takes this same lock, so the two levels of
            // dictionary change together.
            lock (_endTimes)
            {
                Dictionary<Guid, DateTime[]> ends;
                // The first copy seen for a call or an end creates its entries, with both slots at
                // DateTime.MinValue.
                if (!_endTimes.TryGetValue(end.CallListUID, out ends)) _endTimes[end.CallListUID] = ends = new Dictionary<Guid, DateTime[]>();
                DateTime[] times;
                if (!ends.TryGetValue(end.CallEndUID, out times)) ends[end.CallEndUID] = times = new DateTime[2];
                // Only the first non-empty queue start is kept. If a copy's QueueStartTime is
                // itself MinValue, the slot stays open for a later copy. For example, copies with
                // queue start t1 and then MinValue, after the reset, keep t1.
                if (times[0] == DateTime.MinValue) times[0] = end.QueueStartTime;
                // The answer time comes from the first copy that reports IsAnswered, using its
                // StateCreateDate. Later copies, including the cleared one whose state time is the
                // clearing, cannot overwrite it.
                if (times[1] == DateTime.MinValue && end.IsAnswered) times[1] = end.StateCreateDate;
            }
        }

        /// <summary>Forgets the kept times of the calls that are gone (gone(CallListUID)).</summary>
        public void ForgetEndTimes(Predicate<Guid> gone)
        {
            lock (_endTimes)
            {
                // The keys are copied to a list first, because removing from a Dictionary while
                // enumerating its Keys throws. The predicate runs while the lock is held.
                foreach (Guid call in new List<Guid>(_endTimes.Keys))
                    if (gone(call)) _endTimes.Remove(call);
            }
        }

        /// <summary>
        /// Builds and returns a new two-slot array, never the stored one, so the caller cannot
        /// change the kept times.
        /// </summary>
        private DateTime[] KeptEndTimes(CallList call, CallEnd end)
        {
            lock (_endTimes)
            {
                Dictionary<Guid, DateTime[]> ends;
                DateTime[] times;
                // An unknown call or end falls back to an empty pair, so the end's own values are
                // used.
                if (!_endTimes.TryGetValue(call.CallListUID, out ends) || !ends.TryGetValue(end.CallEndUID, out times))
                    times = new DateTime[2];
                // Slot 0 takes the kept queue start, or else the end's own. Slot 1 takes the kept
                // answer time only when the end is answered and a time was kept; otherwise it
                // takes the end's StateCreateDate. For example, an answered end kept at t2 but
                // cleared at t3 is stored with t2, while an unanswered end is stored with its own
                // state time.
                return new[] { times[0] != DateTime.MinValue ? times[0] : end.QueueStartTime,
                    end.IsAnswered && times[1] != DateTime.MinValue ? times[1] : end.StateCreateDate };
            }
        }

        private static object DateOrNull(DateTime date)
        {
            // DateTime.MinValue is treated as no date and sent as DBNull, so the minimum date
            // never reaches these columns.
            return date == DateTime.MinValue ? (object)DBNull.Value : date;
        }

        /// <summary>
        /// Stores an agent activity (tblAgentActivity) and sets its AgentActivityRecordId from the stored row: an
        /// ended activity whose start was stored before without an end ends that row.
        /// </summary>
        public bool AddAgentActivity(AgentActivity activity)
        {
            if (!isConnected() || activity == null) return false;
            try
            {
                // StartDate is sent as given, while an unset EndDate is sent as NULL. The doc
                // comment above notes that an ended activity closes the row stored earlier for its
                // start.
                DatabaseSPParameter[] parameters = {
                    new DatabaseSPParameter("@agentID", DbType.Int32, ParameterDirection.Input, activity.AgentID),
                    new DatabaseSPParameter("@HGID", DbType.Int32, ParameterDirection.Input, activity.HGID),
                    new DatabaseSPParameter("@activityID", DbType.Int32, ParameterDirection.Input, (int)activity.ActivityID),
                    new DatabaseSPParameter("@startDate", DbType.DateTime, ParameterDirection.Input, activity.StartDate),
                    new DatabaseSPParameter("@endDate", DbType.DateTime, ParameterDirection.Input, DateOrNull(activity.EndDate)),
                    new DatabaseSPParameter("@CallListID", DbType.Int64, ParameterDirection.Input, activity.CallListID),
                    new DatabaseSPParameter("@reasonCode", DbType.String, ParameterDirection.Input, (object)activity.ReasonCode ?? DBNull.Value),
                    new DatabaseSPParameter("@reasonDescription", DbType.String, ParameterDirection.Input, (object)activity.ReasonDescription ?? DBNull.Value),
                    new DatabaseSPParameter("@isForced", DbType.Boolean, ParameterDirection.Input, activity.IsForced),
                    new DatabaseSPParameter("@supervisorID", DbType.Int32, ParameterDirection.Input, activity.SupervisorID),
                    new DatabaseSPParameter("@numberDialled", DbType.String, ParameterDirection.Input, (object)activity.NumberDialled ?? DBNull.Value),
                    new DatabaseSPParameter("@AgentActivityID", DbType.Int64, ParameterDirection.Output, 0L) };
                daMgr.ExecuteNonQuery("spRealTimeAddAgentActivity", parameters);
                // parameters[11] is the @AgentActivityID output.
                activity.AgentActivityRecordId = Convert.ToInt64(parameters[11].Value);
                // Success requires a positive id, so an output of zero counts as failure even when
                // nothing threw.
                return activity.AgentActivityRecordId > 0;
            }
            catch (Exception ex) { _lastException = ex.Message; return false; }
        }

        public void LastStatsReset(LastStatsReset lastStatsReset)
        {
            // Failures are not returned to the caller; only LastException records them.
            if (!isConnected() || lastStatsReset == null) return;
            try
            {
                DatabaseSPParameter[] parameters = {
                    new DatabaseSPParameter("@resetDate", DbType.DateTime, ParameterDirection.Input, lastStatsReset.ResetDate),
                    new DatabaseSPParameter("@userId", DbType.Int32, ParameterDirection.Input, lastStatsReset.UserId),
                    new DatabaseSPParameter("@resetType", DbType.Int32, ParameterDirection.Input, (int)lastStatsReset.ResetType) };
                daMgr.ExecuteNonQuery("spRealTimeSetLastStatsReset", parameters);
            }
            catch (Exception ex) { _lastException = ex.Message; }
        }

        /// <summary>
        /// Fills the ASA view cache: one entry per view with its thresholds and its hunt groups.
        /// </summary>
        public void PopulateViewThresholdHGCollection(ref Dictionary<int, AsaViewCacheStatistic> viewCollection)
        {
            // As in FillHuntGroups, a null collection is created even when there is no connection,
            // so the caller always gets a dictionary back.
            if (viewCollection == null)
            {
                viewCollection = new Dictionary<int, AsaViewCacheStatistic>();
            }
            if (!isConnected()) return;
            using (IDataReader reader = daMgr.ExecuteReader("spRealTimeGetViewThresholds", null))
            {
                while (reader.Read())
                {
                    int viewId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ViewID"]);
                    AsaViewCacheStatistic view;
                    // Each row holds one view and one hunt group. The first row for a view sets
                    // its thresholds, and later rows for that view only add hunt groups, ignoring
                    // their threshold columns. For example, rows (view 3, HG 10) and (view 3, HG
                    // 12) produce one view 3 entry with hunt groups 10 and 12. An entry already in
                    // the caller's collection keeps its old thresholds.
                    if (!viewCollection.TryGetValue(viewId, out view))
                    {
                        view = new AsaViewCacheStatistic();
                        view.viewId = viewId;
                        // lastUpdated is the load time, not a value read from the database.
                        view.lastUpdated = DateTime.Now;
                        view.answerTimeThreshold = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ASAThreshold"]);
                        view.huntGroupPresentedTimeThreshold = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["LostcallThreshold"]);
                        view.MinTalkTime = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["MinTalkTime"]);
                        view.MaxTalkTime = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["MaxTalkTime"]);
                        viewCollection.Add(viewId, view);
                    }
                    // An entry passed in by the caller may lack a list, so the check sits outside
                    // the creation branch; a repeated hunt group id is added only once.
                    if (view.viewHGCollection == null) view.viewHGCollection = new List<int>();
                    int hgId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["HGID"]);
                    if (!view.viewHGCollection.Contains(hgId)) view.viewHGCollection.Add(hgId);
                }
            }
        }
    }
}
