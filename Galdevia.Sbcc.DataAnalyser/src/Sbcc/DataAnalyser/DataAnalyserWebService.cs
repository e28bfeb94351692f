  /*
   * Reports and adjusts the state of a data analyser thread that is passed in at construction,
   * through a management service contract. Every operation reads the one shared _analyserThread
   * reference. When that reference is null (parameterless constructor or after Dispose), each
   * method falls back to an unavailable marker. Most string and state queries also check Paused
   * and then CurrentSettings, in that order. The listing operations go further, through the
   * thread's CurrentDataConnectorManager to its licence handler, connectors and device handler,
   * and copy each internal record into a flat identifier object for the caller.
   * UpdateDatabaseSettings is the only operation that changes anything: it rewrites and saves the
   * database settings and refreshes the thread's connection string.
   */
  using System;
using System.Collections.Generic;

using System.ServiceModel;
using Galdevia.Sbcc.Management;

using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Connectors;

using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Licences;

namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// With a single instance and single concurrency, WCF routes every client to this one object
    /// and runs its operations one at a time, so the methods of this class never overlap each
    /// other.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class DataAnalyserWebService : ISbccManagementContract, IDisposable
    {
        /// <summary>
        /// Shared by every operation. Null means no analyser is attached, and every method checks
        /// it before use so the service answers with fallback values instead of failing.
        /// </summary>
        private DataAnalyserThread _analyserThread = null;

        /// <summary>
        /// Leaves _analyserThread null, so every operation returns its fallback answer.
        /// </summary>
        public DataAnalyserWebService()
        {
        }

        /// <summary>
        /// The given thread becomes the source for every answer. Passing null behaves the same as
        /// the parameterless constructor.
        /// </summary>
        public DataAnalyserWebService(DataAnalyserThread analyserThread)
        {
            _analyserThread = analyserThread;
        }

        /// <summary>
        /// Only drops the reference and does not stop or dispose the analyser thread. Calls made
        /// after this return the fallback answers.
        /// </summary>
        public void Dispose()
        {
            _analyserThread = null;
        }

        #region ISbccManagementContract Members

        /// <summary>
        /// Falls back to an empty string when no thread is attached, whereas RealTimeServiceAddress
        /// falls back to null.
        /// </summary>
        public string LicencingServiceAddress()
        {
            if (_analyserThread != null)
                return _analyserThread.LicencingServiceAddress;
            else
                return String.Empty;
        }

        public string RealTimeServiceAddress()
        {
            if (_analyserThread != null)
                return _analyserThread.RealTimeServiceAddress;
            else
                return null;
        }

        /// <summary>
        /// Checks run in a fixed order: no thread, then Paused, then missing settings. For a
        /// running thread with settings, the reply has two lines: the database connection string,
        /// then the switch connection string, joined by CR LF.
        /// </summary>
        public string CurrentState()
        {
            if (_analyserThread != null)
            {
                if (_analyserThread.Paused)
                    return Configuration.DataAnalyserResource.dataAnalyserPaused;
                else
                {
                    if (_analyserThread.CurrentSettings != null)
                        return _analyserThread.ConnectionString + "\r\n" + _analyserThread.SwitchConnectionString;
                    else
                        return Configuration.DataAnalyserResource.dataAnalyserUnvailable;
                }
            }
            else
                return Configuration.DataAnalyserResource.dataAnalyserUnvailable;
        }

        /// <summary>
        /// Encodes the same order as numbers: -1 when there is no thread or no settings, 0 when
        /// paused, and otherwise whatever DatabaseConnectionState reports.
        /// </summary>
        public int DatabaseState()
        {
            if (_analyserThread != null)
            {
                if (_analyserThread.Paused)
                    return 0;
                else
                {
                    if (_analyserThread.CurrentSettings != null)
                        return _analyserThread.DatabaseConnectionState;
                    else
                        return -1;
                }
            }
            else
                return -1;
        }


        /// <summary>
        /// Uses the same checks as CurrentState but returns only the database connection string.
        /// </summary>
        public string DatabaseSettings()
        {
            if (_analyserThread != null)
            {
                if (_analyserThread.Paused)
                    return Configuration.DataAnalyserResource.dataAnalyserPaused;
                else
                {
                    if (_analyserThread.CurrentSettings != null)
                        return _analyserThread.ConnectionString;
                    else
                        return Configuration.DataAnalyserResource.dataAnalyserUnvailable;
                }
            }
            else
                return Configuration.DataAnalyserResource.dataAnalyserUnvailable;
        }

        /// <summary>
        /// Unlike the read methods, this does not check Paused, so settings are changed even while
        /// the analyser is paused. The argument is read as a data source and a catalogue separated
        /// by one semicolon.
        /// </summary>
        public string UpdateDatabaseSettings(string databaseSettings)
        {
            if (_analyserThread != null)
            {
                if (_analyserThread.CurrentSettings != null)
                {
                    // Only exactly two parts are applied. For example, "srv;db" sets DataSource to
                    // srv and Catalogue to db, while "srv" (one part) or "srv;db;x" (three parts)
                    // leaves both unchanged.
                    string[] split = databaseSettings.Split(';');
                    if (split.Length == 2)
                    {
                        _analyserThread.CurrentSettings.DataSource = split[0] ;
                        _analyserThread.CurrentSettings.Catalogue = split[1];
                    }
                    // The rest runs for any input that reaches this point: the connection string
                    // is read back from the settings object and copied to the thread, then the
                    // settings are saved. A badly formed argument therefore still re-saves the
                    // current values and returns the current connection string.
                    _analyserThread.ConnectionString = _analyserThread.CurrentSettings.ConnectionString;
                    _analyserThread.CurrentSettings.SaveSettings();
                    return _analyserThread.ConnectionString;
                }
                else
                    return Configuration.DataAnalyserResource.dataAnalyserUnvailable;
            }
            else
                return Configuration.DataAnalyserResource.dataAnalyserUnvailable;
        }

        /// <summary>
        /// Uses the same checks as DatabaseSettings but returns the switch connection string
        /// instead.
        /// </summary>
        public string SwitchSettings()
        {
            if (_analyserThread != null)
            {
                if (_analyserThread.Paused)
                    return Configuration.DataAnalyserResource.dataAnalyserPaused;
                else
                {
                    if (_analyserThread.CurrentSettings != null)
                        return _analyserThread.SwitchConnectionString;
                    else
                        return Configuration.DataAnalyserResource.dataAnalyserUnvailable;
                }
            }
            else
                return Configuration.DataAnalyserResource.dataAnalyserUnvailable;
        }

        /// <summary>
        /// Walks from the analyser thread to the connector manager to the licence handler. If any
        /// link is missing, the result is null rather than an empty list.
        /// </summary>
        public List<LicenceIdentifier> CurrentIdentifiers()
        {
            LicenceIdentifier info;

            if (_analyserThread != null)
            {
                if (_analyserThread.CurrentDataConnectorManager != null)
                {
                    DataConnectorManager dataConnectorManager = _analyserThread.CurrentDataConnectorManager;
                    if (dataConnectorManager != null)
                    {
                        LicenceHandler licences = dataConnectorManager.CurrentLicenceHandler;
                        if (licences != null)
                        {
                            List<LicenceIdentifier> returnIdentifiers = new List<LicenceIdentifier>();
                            foreach (LicenceData license in licences.LicenceList)
                            {
                                // Licences whose Identifier is Guid.Empty are left out of the
                                // reply.
                                if (!license.Identifier.Equals(Guid.Empty) )
                                {
                                    info = new LicenceIdentifier();
                                    info.SessionIdentifier = license.Identifier;
                                    info.Name = license.Name;
                                    info.SwitchIdentifier = license.SwitchIdentifier;
                                    info.Count = license.AcquiredCount;
                                    // Role carries the numeric value of the licence Type enum.
                                    info.Role = (int)license.Type;
                                    info.Acquired = license.Acquired;
                                    returnIdentifiers.Add(info);
                                }
                            }
                            // An empty result, whether there were no licences or all had
                            // Guid.Empty identifiers, is also reported as null, so callers must
                            // handle null rather than an empty list.
                            if (returnIdentifiers.Count > 0)
                                return returnIdentifiers;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Collects the current calls of every connector into one list. The list is created before
        /// the try, so the method never returns null: with no thread or manager it is empty, and if
        /// an exception occurs, the calls gathered so far are returned after logging.
        /// </summary>
        public List<CallIdentifier> CurrentCalls()
        {
            CallIdentifier call;
            List<CallIdentifier> returnCalls = new List<CallIdentifier>();

            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        DataConnectorManager dataConnectorManager = _analyserThread.CurrentDataConnectorManager;

                        for (int index = 0; index <= dataConnectorManager.Count; index++)
                        {
                            ICommonConnector dataConnector = dataConnectorManager[index];
                            // Slots that yield no connector are skipped.
                            if (dataConnector != null)
                            {
                                // Calls are requested per connector by its SwitchIdentifier, so
                                // each connector's calls appear together, in connector order.
                                List<SimpleCallData> calls = dataConnectorManager.GetCallsEx(dataConnector.SwitchIdentifier, true);

                                foreach (SimpleCallData data in calls)
                                {
                                    // Each SimpleCallData is copied field by field into a
                                    // CallIdentifier. NDBO becomes NumberDialled, and CLI and DDI
                                    // become Cli and Ddi; every other field keeps its name.
                                    call = new CallIdentifier();
                                    call.Answered = data.Answered;
                                    call.CallId = data.CallId;
                                    call.Cli = data.CLI;
                                    call.CreateDate = data.CreateDate;
                                    call.Ddi = data.DDI;
                                    call.DestroyDate = data.DestroyDate;
                                    call.Direction = data.Direction;
                                    call.HuntGroup = data.HuntGroup;
                                    call.Initiator = data.Initiator;
                                    call.InitiatorDuration = data.InitiatorDuration;
                                    call.InitiatorStateCreateDate = data.InitiatorStateCreateDate;
                                    call.InitiatorState = data.InitiatorState;
                                    call.InitiatorType = data.InitiatorType;
                                    call.Lost = data.Lost;
                                    call.NumberDialled = data.NDBO;
                                    call.Receiver = data.Receiver;
                                    call.ReceiverDuration = data.ReceiverDuration;
                                    call.ReceiverState = data.ReceiverState;
                                    call.ReceiverType = data.ReceiverType;
                                    call.ReceiverStateCreateDate = data.ReceiverStateCreateDate;

                                    returnCalls.Add(call);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the caller sees a shorter or empty
                // list rather than a fault.
                TraceLogger.LogException(e);
            }
            return returnCalls;
        }

        /// <summary>
        /// Builds one status record per connector. Like CurrentCalls, it returns an empty list
        /// rather than null when nothing is attached, and it keeps the records collected before an
        /// exception.
        /// </summary>
        public List<ConnectionIdentifier> CurrentConnections()
        {
            ConnectionIdentifier connectionIdentifier;
            List<ConnectionIdentifier> returnConnections = new List<ConnectionIdentifier>();

            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        DataConnectorManager dataConnectorManager = _analyserThread.CurrentDataConnectorManager;

                        for (int index = 0; index <= dataConnectorManager.Count; index++)
                        {
                            ICommonConnector dataConnector = dataConnectorManager[index];
                            if (dataConnector != null)
                            {
                                connectionIdentifier = new ConnectionIdentifier();
                                connectionIdentifier.Name = dataConnector.Name;
                                connectionIdentifier.IPAddress = dataConnector.IpAddress;
                                connectionIdentifier.SwitchIdentifier = dataConnector.SwitchIdentifier;
                                connectionIdentifier.HasConnected = dataConnector.HasConnected();
                                connectionIdentifier.HasFailed = dataConnector.HasFailed();
                                connectionIdentifier.HasAuthenticated = dataConnector.Authenticated();
                                connectionIdentifier.LinkUp = dataConnector.IsOnline();
                                // Connected and Established are both filled from IsAvailable, so
                                // they always carry the same value.
                                connectionIdentifier.Connected = dataConnector.IsAvailable();
                                connectionIdentifier.Established = dataConnector.IsAvailable();
                                connectionIdentifier.ReceivedConfiguration = dataConnector.HasReceivedConfiguration();
                                connectionIdentifier.RequestedUpdates = dataConnector.HasRequestedUpdates();
                                connectionIdentifier.LastConnectionTime = dataConnector.ConnectionTime;
                                connectionIdentifier.ConnectionHistory = dataConnector.GetHistory();
                                returnConnections.Add(connectionIdentifier);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged, and the records built before it are still returned.
                TraceLogger.LogException(e);
            }
            return returnConnections;

        }

        /// <summary>
        /// Builds a flat device list in a fixed order: users and agents, then each hunt group
        /// followed by its members, then trunk groups, then voicemail boxes. Returns null when
        /// there is no thread, manager or device handler. Also returns null when any exception is
        /// thrown part way, in which case the entries built so far are discarded.
        /// </summary>
        public List<DeviceIdentifier> CurrentDevices()
        {
            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        List<DeviceIdentifier> returnDevices = new List<DeviceIdentifier>();

                        DataConnectorManager dataConnectorManager = _analyserThread.CurrentDataConnectorManager;

                        if (dataConnectorManager.CurrentDeviceHandler != null)
                        {
                            // User identifiers are held as integers, but the lookup below takes a
                            // string, so each one is converted with ToString.
                            System.Collections.ObjectModel.Collection<int> identifiers = dataConnectorManager.CurrentDeviceHandler.CurrentUserHandler.ReturnAllUserIdentifiers();
                            foreach (int index in identifiers)
                            {
                                DeviceIdentifier deviceIdentifier;

                                int integerIdentifier = index;
                                deviceIdentifier = new DeviceIdentifier();

                                IUserNotification userNotification = dataConnectorManager.CurrentDeviceHandler.CurrentUserHandler.RetrieveUserByIdentifier(integerIdentifier.ToString());
                                // Identifiers without a user record are skipped and produce no
                                // entry.
                                if (userNotification == null)
                                    continue;
                                deviceIdentifier.Name = userNotification.Name;
                                deviceIdentifier.Extension = userNotification.Extension;
                                int switchIdentifier = userNotification.SwitchIdentifier;
                                deviceIdentifier.SwitchIdentifier = switchIdentifier;

                                string userIdentifier = String.Empty;
                                UserState state = Galdevia.Sbcc.State.UserState.None;
                                int stateId = -1;
                                StateCondition stateCondition = Galdevia.Sbcc.Devices.StateCondition.None;
                                int stateHuntGroupId = -1;

                                // The state lookup is keyed by switch identifier and user name,
                                // not by the numeric identifier from the loop. Its userIdentifier
                                // output supplies the Identifier stored below.
                                dataConnectorManager.CurrentDeviceHandler.CurrentUserHandler.GetUserState(switchIdentifier, deviceIdentifier.Name, out userIdentifier, out state, out stateId, out stateCondition, out stateHuntGroupId);
                                deviceIdentifier.State = state;
                                deviceIdentifier.StateHGId = stateHuntGroupId;
                                // Int32.Parse throws if the returned userIdentifier is not a
                                // number, and the catch at the end then turns the whole reply into
                                // null.
                                deviceIdentifier.Identifier = Int32.Parse(userIdentifier);

                                if (userNotification != null)
                                {
                                    // IsAgent decides whether the entry is typed as Agent or as
                                    // User.
                                    if (userNotification.IsAgent)
                                        deviceIdentifier.DeviceIdentifierType = DeviceType.Agent;
                                    else
                                        deviceIdentifier.DeviceIdentifierType = DeviceType.User;
                                }
                                else
                                    deviceIdentifier.DeviceIdentifierType = DeviceType.Agent;

                                returnDevices.Add(deviceIdentifier);
                            }

                            System.Collections.ObjectModel.Collection<int> huntgroups = dataConnectorManager.CurrentDeviceHandler.CurrentUserHandler.ReturnAllHuntGroupIdentifiers();
                            foreach (int index in huntgroups)
                            {
                                DeviceIdentifier deviceIdentifier;
                                int integerIdentifier = index;
                                deviceIdentifier = new DeviceIdentifier();

                                // Hunt group identifiers are converted to strings for the lookup,
                                // as users are, and hunt groups without a record are skipped.
                                IHuntgroupNotification huntgroupNotification = dataConnectorManager.CurrentDeviceHandler.CurrentUserHandler.RetrieveHuntgroupByIdentifier(integerIdentifier.ToString());

                                if (huntgroupNotification != null)
                                {
                                    deviceIdentifier.Name = huntgroupNotification.Name;
                                    deviceIdentifier.Extension = huntgroupNotification.Extension;
                                    int switchIdentifier = huntgroupNotification.SwitchIdentifier;
                                    deviceIdentifier.SwitchIdentifier = switchIdentifier;

                                    string userIdentifier = String.Empty;
                                    UserState state = Galdevia.Sbcc.State.UserState.None;
                                    int stateId = -1;

                                    // Hunt group state comes from the same kind of name-based
                                    // lookup, which has no condition or hunt group outputs. Its
                                    // userIdentifier output is parsed just as it is for users.
                                    dataConnectorManager.CurrentDeviceHandler.CurrentUserHandler.GetHuntGroupState(switchIdentifier, deviceIdentifier.Name, out userIdentifier, out state, out stateId);
                                    deviceIdentifier.State = state;
                                    deviceIdentifier.Identifier = Int32.Parse(userIdentifier);
                                    deviceIdentifier.DeviceIdentifierType = DeviceType.HuntGroup;

                                    returnDevices.Add(deviceIdentifier);

                                    // Members are listed right after their hunt group. Each member
                                    // entry repeats the hunt group's Name, SwitchIdentifier and
                                    // Identifier, and carries the agent in MemberIdentifier and
                                    // MemberName.
                                    foreach (MembershipData member in dataConnectorManager.CurrentDeviceHandler.CurrentUserHandler.ReturnHuntGroupMemberIdentifiers(huntgroupNotification.Name))
                                    {
                                        DeviceIdentifier memberIdentifier = new DeviceIdentifier();
                                        memberIdentifier.DeviceIdentifierType = DeviceType.HuntGroupMember;
                                        memberIdentifier.Name = huntgroupNotification.Name;
                                        memberIdentifier.SwitchIdentifier = switchIdentifier;
                                        memberIdentifier.Identifier = Int32.Parse(userIdentifier);
                                        // MemberActive starts false and becomes true only when the
                                        // agent has a user record and its Availability is
                                        // Available. An agent without a record gets no MemberName
                                        // but is still listed.
                                        memberIdentifier.MemberActive = false;

                                        IUserNotification userNotification = dataConnectorManager.CurrentDeviceHandler.CurrentUserHandler.RetrieveUserByIdentifier(member.AgentId.ToString());
                                        if (userNotification != null)
                                        {
                                            memberIdentifier.MemberName = userNotification.Name;
                                            memberIdentifier.MemberActive = member.Available == Availability.Available;
                                        }
                                        memberIdentifier.MemberIdentifier = member.AgentId;

                                        returnDevices.Add(memberIdentifier);
                                    }
                                }
                            }

                            // Trunk group names and switch identifiers are read by index from
                            // TrunkHandler. The detail record is then looked up by that pair in
                            // CurrentTrunkHandler.
                            for (int index = 0; index < dataConnectorManager.CurrentDeviceHandler.TrunkHandler.TrunkGroupCount; index++)
                            {
                                DeviceIdentifier deviceIdentifier = new DeviceIdentifier();
                                deviceIdentifier.Name = dataConnectorManager.CurrentDeviceHandler.TrunkHandler.TrunkGroup(index);
                                deviceIdentifier.SwitchIdentifier = dataConnectorManager.CurrentDeviceHandler.TrunkHandler.TrunkGroupSwitchIdentifier(index);

                                ITrunkNotification trunkNotification = dataConnectorManager.CurrentDeviceHandler.CurrentTrunkHandler.RetrieveTrunk(deviceIdentifier.SwitchIdentifier, deviceIdentifier.Name);

                                // A trunk group with no record is still listed as a Trunk, but
                                // with Identifier and State left at their defaults. Trunk groups
                                // that are found are marked with both the Active and Trunking
                                // flags.
                                if (trunkNotification != null)
                                {
                                    deviceIdentifier.Identifier = trunkNotification.GetIdentifier();
                                    deviceIdentifier.State = UserState.Active | UserState.Trunking;
                                }

                                deviceIdentifier.DeviceIdentifierType = DeviceType.Trunk;

                                returnDevices.Add(deviceIdentifier);
                            }

                            for (int index = 0; index < dataConnectorManager.CurrentDeviceHandler.VoicemailHandler.Count; index++)
                            {
                                IVoicemailNotification voicemailNotification = dataConnectorManager.CurrentDeviceHandler.VoicemailHandler.VoicemailNotifications(index);
                                // Voicemail slots that return no notification are skipped.
                                if (voicemailNotification != null)
                                {
                                    DeviceIdentifier deviceIdentifier = new DeviceIdentifier();
                                    deviceIdentifier.SwitchIdentifier = voicemailNotification.SwitchIdentifier;
                                    deviceIdentifier.Name = voicemailNotification.Name;
                                    deviceIdentifier.Identifier = voicemailNotification.GetIdentifier();
                                    deviceIdentifier.DeviceIdentifierType = DeviceType.Voicemail;

                                    returnDevices.Add(deviceIdentifier);
                                }
                            }
                            // Reached only when a device handler exists, so a non-null but empty
                            // list means the handler had nothing to report.
                            return returnDevices;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged, and the method then falls through to return null.
                TraceLogger.LogException(e);
            }
            return null;
        }
        #endregion
    }
}
