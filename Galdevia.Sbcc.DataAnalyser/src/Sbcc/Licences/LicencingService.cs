/*
 * Exposes the data analyser's licence, network, switch-maintenance and probe operations as one
 * service object, and relays each call into the DataAnalyserThread it was built with. The service
 * behaviour makes a single instance handle all calls concurrently. Every method therefore reads
 * the shared readonly _analyserThread and walks down to its current DataConnectorManager,
 * LicenceHandler or the SwitchMaintenanceHandler singleton, re-checking for nulls on each call.
 * Licence calls run at raised thread priority and map integer roles to LicenceType first. Network
 * details are handed to the thread pool through delegate BeginInvoke, and a static callback
 * collects the result. Switch add, remove and modify build ConnectionSettings and connectors
 * before passing them to SwitchMaintenanceHandler.
 */
using System;
using System.ServiceModel;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Support;
using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.SwitchMaintenance;
using Galdevia.Sbcc.DataAnalyser;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.Licences
{
    /// <summary>
    /// Initial interface class to the licencing service. This
    /// class provides the hosting of the .NET interface to the
    /// licencing mechanisms of the DataAnalyser.
    /// </summary>
    [ServiceBehaviorAttribute(
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple,
        UseSynchronizationContext = false)]
    public class LicencingService : ISbccLicenceContract
    {
        /// <summary>
        /// Reference to the top level object of the aggregation of
        /// services that sit within the DataAnalyser.
        /// </summary>
        private readonly DataAnalyserThread _analyserThread;

        /// <summary>
        /// The constructor has been explicitly marked as private to
        /// guarantee that an incorrect top level constructor cannot be used.
        /// </summary>
        private LicencingService() { }

        /// <summary>
        /// Valid constructor to create the licencing service with the pointer
        /// to the <see cref="DataAnalyserThread"/> instance of the DataAnalyser thread.
        /// </summary>
        /// <param name="analyserThread">Top level instance of <see cref="DataAnalyserThread"/>
        /// which has been established to host the licence management services</param>
        public LicencingService(DataAnalyserThread analyserThread)
        {
            // Only this constructor stores the thread; the private parameterless one leaves it
            // null, and every method then takes its unavailable path.
            _analyserThread = analyserThread;
            // Despite their names, these hold the worker-thread and completion-port-thread counts
            // returned by the ThreadPool getters, not a minimum and a maximum.
            int minThreads, maxThreads;
            // Reads the current pool ceilings: the first out value is the worker-thread limit and
            // the second is the completion-port (I/O) limit.
            ThreadPool.GetMaxThreads(out minThreads, out maxThreads);
            // Only raises the worker ceiling, never lowers it; for example, a ceiling of 250
            // becomes 500, while 2000 stays 2000.
            if (minThreads < 500)
            {
                minThreads = 500;
            }
            // The completion-port ceiling gets the same treatment with a floor of 1000.
            if (maxThreads < 1000)
            {
                maxThreads = 1000;
            }
            // The thread-pool limits are process-wide, so this constructor changes them for all
            // code in the service process, not only for this contract's calls.
            ThreadPool.SetMaxThreads(minThreads, maxThreads);
            // Reuses the same two variables, now holding the worker and completion-port minimums
            // that the pool creates on demand without throttling delay.
            ThreadPool.GetMinThreads(out minThreads, out maxThreads);
            // Makes sure at least four worker threads are available immediately, which helps
            // concurrent licence and network calls start without waiting for pool growth.
            if (minThreads < 4)
            {
                minThreads = 4;
            }
            if (maxThreads < 4)
            {
                maxThreads = 4;
            }
            // Applied after the maximums so the new minimums stay below the ceilings that were
            // just raised.
            ThreadPool.SetMinThreads(minThreads, maxThreads);
        }

        #region ISbccLicenceContract Members
        /// <summary>
        /// Licence acquisition request relayed over the interface to the
        /// <see cref="DataAnalyserThread"/>
        /// </summary>
        /// <param name="roleType">Type of role raising the licence request</param>
        /// <param name="licenceIndex">Ignored parameter</param>
        /// <returns>Success or failure of the licence acquisition request</returns>
        public bool AcquireLicence(
            int roleType,
            ref int licenceIndex)
        {
            // The priority setter is disposed when the block exits, so the raised priority covers
            // the nested call below, which takes its own setter as well.
            using (ThreadPrioritySetter tps = new ThreadPrioritySetter(ThreadPriority.Highest))
            {
                // Switch identifier -1 and empty session and name strings mark an anonymous
                // request; licenceIndex is passed through by reference so the caller sees any
                // value the handler writes.
                return this.AcquireIdentifiedLicence(
                    -1,
                    roleType,
                    string.Empty,
                    string.Empty,
                    ref licenceIndex);
            }
        }

        /// <summary>
        /// Licence acquisition request relayed over the interface to the
        /// <see cref="DataAnalyserThread"/> with session identification parameters.
        /// </summary>
        /// <param name="switchIdentifier">Switch identifier that the licence should be
        /// acquired on behalf of</param>
        /// <param name="roleType">Type of role raising the licence request</param>
        /// <param name="sessionIdentifier">Identity of the real-time stats session</param>
        /// <param name="name">Identity of the client requesting the licence</param>
        /// <param name="licenceIndex">Ignored parameter</param>
        /// <returns>Success or failure of the licence acquisition request</returns>
        public bool AcquireIdentifiedLicence(
            int switchIdentifier,
            int roleType,
            string sessionIdentifier,
            string name,
            ref int licenceIndex)
        {
            // Both the availability test and the handler call below run inside this
            // raised-priority scope.
            using (ThreadPrioritySetter tps = new ThreadPrioritySetter(ThreadPriority.Highest))
            {
                // If no switches are currently available, then no licences should be released at this
                // time as the system is not available to accept live data feeds.
                if (!IsAnySwitchAvailable())
                {
                    // Rejected before the performance counter is touched, so requests turned away
                    // for lack of switches are not counted as acquisition attempts.
                    return false;
                }

                // Increment the count of licence acquisitions attempted
                PerformanceCounters.IncrementDAClientAcquireLicence();

                // Each link in the chain from thread to connector manager to licence handler may
                // be unset during start-up or shutdown, and any missing link ends in a false
                // result.
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        // The property is read a second time here, so the local copy is checked
                        // again in case the manager changed between the two reads.
                        DataConnectorManager analyserConnectionManager = _analyserThread.CurrentDataConnectorManager;
                        if (analyserConnectionManager != null)
                        {
                            LicenceHandler analyserLicenceHandler = analyserConnectionManager.CurrentLicenceHandler;
                            if (analyserLicenceHandler != null)
                            {
                                // Unsupported role values become the zero LicenceType, which the
                                // handler is then left to refuse.
                                LicenceType roleTypeValue = LicenceTypeFromRole(roleType);
                                // The handler receives licenceIndex by reference, so any index it
                                // assigns flows back through this method's ref parameter to the
                                // caller.
                                bool success = analyserLicenceHandler.AcquireLicence(
                                    switchIdentifier,
                                    roleTypeValue,
                                    sessionIdentifier,
                                    name,
                                    ref licenceIndex);
                                // Both outcomes are traced with the raw integer role, the client
                                // name and the session, so a refusal can be matched to its caller
                                // in the licence trace.
                                if (success)
                                {
                                    TraceLogger.LicenceTrace(
                                        string.Format("Licence(Acquire)success {0} {1} {2}",
                                        roleType,
                                        name,
                                        sessionIdentifier));
                                }
                                else
                                {
                                    TraceLogger.LicenceTrace(
                                        string.Format("Licence(Acquire) failed {0} {1} {2}",
                                        roleType,
                                        name,
                                        sessionIdentifier));
                                }
                                return success;
                            }
                        }
                    }
                    // Reached only when the analyser thread exists but the connector manager or
                    // licence handler does not; with a null thread the method returns false
                    // without tracing.
                    TraceLogger.LicenceTrace(
                        string.Format("Licence acquire failed {0} {1} {2}",
                        roleType,
                        name,
                        sessionIdentifier));
                }
                return false;
            }
        }

        /// <summary>
        /// Test as to trhether or not the switch configuration is sufficient to indicate
        /// that at least one switch is available to be licensed to supply data. In the
        /// event that no switches are available, the licence process should not permit
        /// the release of licences as these would be wasteful of system resources.
        /// </summary>
        /// <returns>Boolean indication as to whether at least one switch is available
        /// to connect to and acquire data from in order to relay to the re-distribution
        /// interface.</returns>
        private bool IsAnySwitchAvailable()
        {
            // Short-circuit evaluation keeps the manager property from being read when the thread
            // itself is null.
            if (_analyserThread != null && _analyserThread.CurrentDataConnectorManager != null)
            {
                // Counts configured switches, not connected ones, so a configured but currently
                // offline switch still allows licences to be issued.
                if (_analyserThread.CurrentDataConnectorManager.ManagedSwitchCount == 0)
                {
                    // As there are no switches configured, then their is no point in sending licences.
                    return false;
                }
                else
                {
                    // Configuration of at least one switch is present, so this is a viable test
                    return true;
                }
            }
            else
            {
                // Assert that licence cannot not be acquired if the data analyser thread has not 
                // been initialised nor if a connection manager is not available.
                return false;
            }
        }

        /// <summary>
        /// Converts the passed in value loosely typed to an integer into a <see cref="LicenceType"/>
        /// which is provided as an enumeration.
        /// </summary>
        /// <param name="roleType">Integer representation of a role or licence type which
        /// uses the bit-wise encoding scheme to allow for multiple types to be held by one
        /// entity.</param>
        /// <returns>The valid and equivalent <see cref="LicenceType"/>, if not anticipated
        /// then the invalid LicenceType with 0 value permits the licence acquisition request
        /// to proceed to failure.</returns>
        private static LicenceType LicenceTypeFromRole(int roleType)
        {
            // Starts as the enum's zero value, which is what every unmatched role value returns.
            LicenceType roleTypeValue = new LicenceType();
            // Only the single-bit values 1, 2, 4 and 8 map to a type; a combined value such as 5
            // (1 | 4), or any other number, falls through and yields the zero value.
            switch (roleType)
            {
                case 1:
                    roleTypeValue = LicenceType.Aggregation;
                    break;
                case 2:
                    roleTypeValue = LicenceType.RealTime;
                    break;
                case 4:
                    roleTypeValue = LicenceType.CallFile;
                    break;
                case 8:
                    roleTypeValue = LicenceType.CallMerging;
                    break;
                // The combined value 3 (Aggregation | RealTime) is listed explicitly but maps to
                // nothing, so it also returns the zero LicenceType.
                case 3:
                    // No longer Supporting RTA & Aggregation only... (9.0)
                    break;
            }
            return roleTypeValue;
        }

        /// <summary>
        /// Licence release request relayed over the interface to the
        /// <see cref="DataAnalyserThread"/>
        /// </summary>
        /// <param name="roleType">Type of role raising the licence request</param>
        /// <param name="licenceIndex">Ignored parameter</param>
        /// <returns>Success or failure of the licence acquisition request</returns>
        public bool ReleaseLicence(
            int roleType,
            ref int licenceIndex)
        {
            // Mirrors AcquireLicence, supplying an anonymous identity and forceRelease false so
            // the handler applies its normal release rules.
            using (ThreadPrioritySetter tps = new ThreadPrioritySetter(ThreadPriority.Highest))
            {
                return this.ReleaseIdentifiedLicence(
                    -1,
                    roleType,
                    string.Empty,
                    string.Empty,
                    false,
                    ref licenceIndex);
            }
        }
        
        /// <summary>
        /// Licence release request relayed over the interface to the
        /// <see cref="DataAnalyserThread"/> with session identification parameters
        /// </summary>
        /// <param name="switchIdentifier">Switch identifier that the licence should be
        /// acquired on behalf of</param>
        /// <param name="roleType">Type of role raising the licence request</param>
        /// <param name="sessionIdentifier">Identity of the real-time stats session</param>
        /// <param name="name">Identity of the client requesting the licence</param>
        /// <param name="licenceIndex">Ignored parameter</param>
        /// <returns>Success or failure of the licence acquisition request</returns>
        public bool ReleaseIdentifiedLicence(
            int switchIdentifier,
            int roleType,
            string sessionIdentifier,
            string name,
            bool forceRelease,
            ref int licenceIndex)
        {
            // Unlike acquisition there is no switch-availability gate, so a release is always
            // attempted and always counted, even with no switches configured.
            using (ThreadPrioritySetter tps = new ThreadPrioritySetter(ThreadPriority.Highest))
            {
                // Increment the count of licence releases attempted
                PerformanceCounters.IncrementDAClientReleaseLicence();

                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        DataConnectorManager analyserConnectionManager = _analyserThread.CurrentDataConnectorManager;
                        if (analyserConnectionManager != null)
                        {
                            LicenceHandler analyserLicenceHandler = analyserConnectionManager.CurrentLicenceHandler;
                            if (analyserLicenceHandler != null)
                            {
                                // Uses the same role mapping as acquisition, so a licence taken
                                // under role 2 must be released under role 2 to map to RealTime
                                // again.
                                LicenceType roleTypeValue = LicenceTypeFromRole(roleType);
                                // The switch identifier is not passed on, and licenceIndex is
                                // passed by value, so this method never changes the caller's ref
                                // argument.
                                bool success = analyserLicenceHandler.ReleaseLicence(
                                    roleTypeValue,
                                    sessionIdentifier,
                                    name,
                                    forceRelease,
                                    licenceIndex);
                                // Success and failure are traced with the same fields as
                                // acquisition, with the role in brackets to tell release lines
                                // apart.
                                if (success)
                                {
                                    TraceLogger.LicenceTrace(
                                        string.Format("Licence release success ({0}) {1} {2}",
                                        roleType,
                                        name,
                                        sessionIdentifier));
                                }
                                else
                                {
                                    TraceLogger.LicenceTrace(
                                        string.Format("Licence release failed ({0}) {1} {2}",
                                        roleType,
                                        name,
                                        sessionIdentifier));
                                }
                                return success;
                            }
                        }
                    }
                }
                // Covers every missing-link case, including a null analyser thread, so unlike
                // acquisition every failed release leaves a trace line.
                TraceLogger.LicenceTrace(
                        string.Format("Licence release failed ({0}) {1} {2}",
                        roleType,
                        name,
                        sessionIdentifier));
                return false;
            }
        }

        /// <summary>
        /// Retrieve the details of the number of licences
        /// available and the number that are in use at present
        /// in the DataAnalyser system.
        /// </summary>
        /// <param name="roleType">The type of role such as <see cref="LicenceType"/></param>
        /// <returns>Object Array where [0] is the Licence Count Total and [1] is the Available
        /// licence count.</returns>
        public LicenceCountData LicenceCount(int roleType)
        {
            // Read-only queries still run at raised priority, like the other licence calls.
            using (ThreadPrioritySetter tps = new ThreadPrioritySetter(ThreadPriority.Highest))
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        DataConnectorManager analyserConnectionManager = _analyserThread.CurrentDataConnectorManager;
                        if (analyserConnectionManager != null)
                        {
                            LicenceHandler analyserLicenceHandler = analyserConnectionManager.CurrentLicenceHandler;
                            if (analyserLicenceHandler != null)
                            {
                                // Defaults of zero remain whenever the handler returns null for a
                                // query, so a missing figure reads as none rather than failing the
                                // call.
                                int licencesTotal = 0;
                                int licencesAvailable = 0;
                                LicenceType roleTypeValue = LicenceTypeFromRole(roleType);
                                // A scratch index required by PerformLicenceAction's ref
                                // parameter; its value afterwards is not used.
                                int licenceIndex = 0;
                                try
                                {
                                    // The handler returns an untyped object; the cast below
                                    // expects a boxed int, and any other type throws and is caught
                                    // below.
                                    object returnedObject = analyserLicenceHandler.PerformLicenceAction(
                                        LicenceActionEnumeration.QueryLicenceCountTotal,
                                        roleTypeValue,
                                        ref licenceIndex);
                                    if (returnedObject != null)
                                    {
                                        licencesTotal = (int)returnedObject;
                                    }
                                    // A second, separate query; the total and available figures
                                    // are not read atomically, so a concurrent acquire or release
                                    // between the two can make them momentarily inconsistent.
                                    returnedObject = analyserLicenceHandler.PerformLicenceAction(
                                        LicenceActionEnumeration.QueryLicenceCountAvailable,
                                        roleTypeValue,
                                        ref licenceIndex);                                    
                                    if (returnedObject != null)
                                    {
                                        licencesAvailable = (int)returnedObject;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any failure in either query zeroes both figures; for
                                    // example, a total of 10 followed by a throwing availability
                                    // query is reported as 0 and 0, not 10 and 0.
                                    TraceLogger.LogException(ex);
                                    licencesTotal = 0;
                                    licencesAvailable = 0;
                                }
                                // A populated object is returned whenever the handler exists, even
                                // if both counts fell back to zero.
                                LicenceCountData licenceData = new LicenceCountData();
                                licenceData.Available = licencesAvailable;
                                licenceData.Total = licencesTotal;
                                return licenceData;
                            }
                        }
                    }
                }
                // Null, rather than zero counts, tells the caller the licence handler chain is not
                // available at all.
                return null;
            }
        }
        /// <summary>
        /// Retrieve the Management Service address as used by the
        /// real time stats data service.
        /// </summary>
        /// <returns>The string representation of the Uri of the
        /// management service (null or string.Empty if it is not
        /// known at the present time).</returns>
        public string ManagementServiceAddress()
        {
            // Runs without the priority setter used by the licence calls.
            if (_analyserThread != null)
            {
                return _analyserThread.ManagementServiceAddress;
            }
            // An absent analyser thread gives an empty string; a present thread may still return
            // null or empty if the address is not yet known.
            return string.Empty;
        }
        #endregion

        #region ISbccNetworkContract Members
        /// <summary>
        /// This function is called by the DemoUI app to send Network 
        /// Data to the DAService to test the CNS Interface
        /// </summary>
        /// <param name="networkDetails">The details of the Network Dump that need to be processed
        /// and forwarded to the <see cref="NetworkManager">Network Handler</see>.</param>
        /// <returns>A boolean value indicating whether the service has accepted the data for
        /// forwarding onto the <see cref="NetworkManager">Network Handler</see>.
        /// If the system is not ready to process the Network Data for any reason, the service
        /// method will return a <see cref="false">false</see> indication.</returns>
        public bool SendNetworkDetails(int switchIdentifier, NetworkDetails networkDetails)
        {
            // Acceptance depends only on the analyser thread existing; the connector manager is
            // not checked until the forwarding delegate runs.
            if (_analyserThread != null)
            {
                TraceLogger.NetworkTrace("SendNetworkDetails");

                // Binds the instance method ForwardNetworkDetails so it can be run on a
                // thread-pool thread through BeginInvoke.
                ProcessNetworkDetails PND = new
                    ProcessNetworkDetails(this.ForwardNetworkDetails);

                // Delegate BeginInvoke queues the call and returns at once; the static callback
                // receives the IAsyncResult and calls EndInvoke to complete it.
                IAsyncResult IAR = PND.BeginInvoke(switchIdentifier, networkDetails, new AsyncCallback(ForwardNetworkDetailsResults), this);
                   // True means only that the details were queued; a later failure while
                   // forwarding is logged by the callback and never reaches the caller.
                   return true;
            }
            else
            {
                // The only synchronous refusal, used when the service was built without an
                // analyser thread.
                return false;
            }

        }

        public void ForwardNetworkDetails(int switchIdentifier, NetworkDetails networkDetails)
        {
            // Runs on a pool thread; if the connector manager is null or the send throws, the
            // exception is carried to ForwardNetworkDetailsResults through EndInvoke.
            _analyserThread.CurrentDataConnectorManager.SendNetworkDetails(switchIdentifier, networkDetails);
        }

        static void ForwardNetworkDetailsResults(IAsyncResult result)
        {
            // Delegate BeginInvoke hands back a remoting AsyncResult, whose AsyncDelegate is the
            // original delegate instance needed to call EndInvoke.
            ProcessNetworkDetails PND =
                (ProcessNetworkDetails)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate;

            try
            {
                // EndInvoke completes the asynchronous call and rethrows any exception raised by
                // the forwarding method.
                PND.EndInvoke(result);
            }
            catch (Exception ex)
            {
                // Logging here is the only place forwarding errors from either network method
                // surface, because the callers have already returned true.
                TraceLogger.LogException(ex);
            }
        }

        /// <summary>
        /// This function is used to re-distribute the Network Data
        /// to the Galdevia Mediation Device Network SDK.
        /// The Mediation Device should have a connector for this topological position
        /// this is the connection point on the Galdevia OAI Mediation Cluster.
        /// </summary>
        /// <param name="networkDetails">The network details to post back via 
        /// the Galdevia OAI Network Interface.</param>
        /// <returns>A boolean indication of whether the Data Analyser has accepted the
        /// network data for forwarding to the Galdevia OAI Mediation Cluster networking
        /// interface.</returns>
        public bool RecieveNetworkDetails(NetworkDetails networkDetails)
        {
            if (_analyserThread != null)
            {
                // Reads fields of networkDetails before queuing, so a null argument throws here on
                // the calling thread rather than in the background.
                TraceLogger.NetworkTrace(" RecieveNetworkDetails " + networkDetails.OriginalCallId + " " + networkDetails.CLI + " " + networkDetails.DDI);

                ProcessNetworkDetails PND = new
                    ProcessNetworkDetails(this.ForwardNetworkDetails2);

                // Switch identifier 0 is passed only to fit the delegate signature;
                // ForwardNetworkDetails2 ignores it, and errors arrive at the shared callback like
                // SendNetworkDetails.
                IAsyncResult IAR = PND.BeginInvoke(0, networkDetails, new AsyncCallback(ForwardNetworkDetailsResults), this);
                // As with SendNetworkDetails, true means queued, not delivered.
                return true;
            }
            else
            {
                return false;
            }
        }

        public void ForwardNetworkDetails2(int switchIdentifier, NetworkDetails networkDetails)
        {
            // Traced a second time on the pool thread, so the two trace lines bracket the queue
            // delay for the same call.
            TraceLogger.NetworkTrace(" ForwardNetworkDetails2 " + networkDetails.OriginalCallId + " " + networkDetails.CLI + " " + networkDetails.DDI);
            // Unlike ForwardNetworkDetails, this path routes the details through
            // PerformNetworkAction with no switch identifier, leaving the target to the connector
            // manager.
            _analyserThread.CurrentDataConnectorManager.PerformNetworkAction(networkDetails);
        }
        #endregion

        #region ISbccSwitchMaintenanceContract Members
        /// <summary>
        /// Management interface method to enable the client side user interface to effect
        /// changes in connecting switches to the DataAnalyser.
        /// The return value indicates succeeds, failures and with which class of failure
        /// for platform level cause investigations.
        /// </summary>
        /// <param name="taskType">Type of task being engaged.</param>
        /// <param name="requestObject">The parameters of the request.</param>
        /// <returns>The <see cref="SwitchMaintenanceStatus"/> value which gives a platform level appreciation
        /// of the exact cause of the result of the invocation. For requests sent down from clients this should
        /// be transposed to the relevant UI layer concept of errors and failures.</returns>
        public SwitchMaintenanceStatus PerformSwitchMaintenanceTask(SwitchMaintenanceTaskType taskType, SwitchMaintenanceRequest requestObject)
        {
            // The default result is returned for any task type not handled by the switch below.
            SwitchMaintenanceStatus status = SwitchMaintenanceStatus.UnknownFailure;
            // A shutdown in progress refuses every task; when the analyser thread is null this
            // test is skipped and each task method reports DataAnalyserUnavailable itself.
            if (_analyserThread != null && _analyserThread.CurrentDataConnectorManager.IsShuttingDown)
                return SwitchMaintenanceStatus.UnknownFailure;

            // Both identifiers come from the same switchID field, so they always hold the same
            // value; all fields are read from ExistingSwitchDetails, which must be set for every
            // task type.
            int switchIdentifier = requestObject.ExistingSwitchDetails.switchID;
            int existingSwitchIdentifier = requestObject.ExistingSwitchDetails.switchID;
            string ipAddress = requestObject.ExistingSwitchDetails.ipAddress;
            string serviceName = requestObject.ExistingSwitchDetails.serviceName;
            string servicePassword = requestObject.ExistingSwitchDetails.servicePassword;
           
            switch (taskType)
            {
                case SwitchMaintenanceTaskType.AddSwitch:
                    // For an add, ipAddress may be a literal address or the name of a security
                    // details file, which AddSwitchToDataAnalyser works out.
                    status = AddSwitchToDataAnalyser(existingSwitchIdentifier, ipAddress, serviceName, servicePassword);
                    break;
                case SwitchMaintenanceTaskType.RemoveSwitch:
                    // An empty address string is passed, so removal finds the switch only by
                    // identifier.
                    status = RemoveSwitchFromDataAnalyser(switchIdentifier, string.Empty);
                    break;
                case SwitchMaintenanceTaskType.ModifySwitch:
                    // The existing address is again empty; the switch is found by identifier, and
                    // ipAddress here is the replacement address or file name.
                    status = ModifySwitchFromDataAnalyser(switchIdentifier, string.Empty, ipAddress, serviceName, servicePassword);
                    break;
            }
            return status;
        }

        /// <summary>
        /// Management interface method to enable the client side user interface to effect
        /// changes in connecting switches to the DataAnalyser.
        /// </summary>
        /// <param name="ipOfficeEndPointList">List of endpoints to connect to.</param>
        [System.CLSCompliant(false)]
        public void SetSwitchConnectionList(List<SwitchConnectionDetails> ipOfficeEndPointList)
        {
            // A null analyser thread leaves this false, so the list is still pushed.
            bool _isRtca = false;
            if (_analyserThread != null)
            {
                // OfflineMode returning true means the incoming list is dropped without any error
                // to the caller.
                _isRtca = _analyserThread.OfflineMode();
            }
            if (!_isRtca)
            {
                // Hands the whole endpoint list to the maintenance singleton, which decides what
                // to add, change or remove.
                SwitchMaintenanceHandler.Instance.PushSwitchConfiguration(ipOfficeEndPointList);
            }
        }
        #endregion

        #region ISbccProbeStatusContract Members
        /// <summary>
        /// Dummy method to keep the web services interface up to date 
        /// pending re-implementation needs.
        /// </summary>
        /// <param name="probeType"></param>
        public void ProbeStatus(ProbeType probeType)
        {

        }
        #endregion

        #region Custom Methods
        /// <summary>
        /// Builds up the switch configuration data and requests that the <see cref="_analyserThread"/>
        /// actions the request to add the switch with this configuration data.
        /// </summary>
        /// <param name="ipAddress">Literal or filename of encrypted security details.</param>
        /// <param name="userName">Service layer user to connect to switch.</param>
        /// <param name="userPassword">Password of service layer user to connect to switch.</param>
        /// <returns>The <see cref="SwitchMaintenanceStatus"/> of the requested action.</returns>
        private SwitchMaintenanceStatus AddSwitchToDataAnalyser(int switchIndentifier, string ipAddress, string userName, string userPassword)
        {
            // Each custom method re-checks the thread because PerformSwitchMaintenanceTask
            // proceeds even when it is null.
            if (_analyserThread == null)
                return SwitchMaintenanceStatus.DataAnalyserUnavailable;

            // Check the RTCE is still there...
            if (!_analyserThread.CheckRTCEConnection(false))
            {
                // The false argument is passed as given; a failed check reports the analyser as
                // unavailable rather than as a switch fault.
                return SwitchMaintenanceStatus.DataAnalyserUnavailable;
            }

            // Catch the situation where by the user has were attempting to connect more switches
            // than the system can support, and hence should be resisted.
            if (_analyserThread.CurrentSettings.SwitchCount == _analyserThread.CurrentSettings.SwitchCapacity)
            {
                // Refused only on exact equality; for example, with capacity 4 a fifth add is
                // blocked when the count is 4, and counts below capacity pass.
                return SwitchMaintenanceStatus.InvalidSwitchCapacityViolation;
            }

            // Check try to parse as a valid IPAddress, failing this it should be assumed
            // the literal string constitutes the filename of the encrypted password file.
            IPAddress ipAddressValue = null;
            ConnectionSettings switchDetails = null;
            // IPAddress.TryParse also accepts forms such as a bare number, so any parseable string
            // is taken as an address and fixed port 50804 is used with the supplied credentials.
            if (IPAddress.TryParse(ipAddress, out ipAddressValue))
            {
                switchDetails = new ConnectionSettings(switchIndentifier, IPAddress.Parse(ipAddress), 50804, userName, userPassword);
            }
            else
            {
                // Any unparseable string is passed to the file-name constructor without checking
                // that the file exists, unlike the modify path.
                switchDetails = new ConnectionSettings(ipAddress);
            }
            // May be null if the settings' switch type produces no connector; the null is still
            // handed to AddSwitch, which decides the outcome.
            CommonConnector newSwitchConnector = GetNewConnector(switchDetails);
            return SwitchMaintenanceHandler.Instance.AddSwitch(newSwitchConnector, switchDetails);
        }

        /// <summary>
        /// Constructs a skeleton instance of a connector to allow the switch to be removed, and a 
        /// <see cref="ConnectionSettings"/> to represent the parameters of the switch connection.
        /// This is required as the <see cref="RemoveSwitch"/> method should have a valid
        /// IP address to complete it's safe operation.
        /// </summary>
        /// <param name="ipAddress">IP Address of the switch to be removed.</param>
        /// <returns>The <see cref="SwitchMaintenanceStatus"/> of the result from the requested action.</returns>
        private SwitchMaintenanceStatus RemoveSwitchFromDataAnalyser(int switchIndentifier, string ipAddress)
        {
            // Follows the same unavailable checks as adding, so a removal also needs the RTCE
            // connection.
            if (_analyserThread == null)
                return SwitchMaintenanceStatus.DataAnalyserUnavailable;

            // Check the RTCE is still there...
            if (!_analyserThread.CheckRTCEConnection(false))
            {
                return SwitchMaintenanceStatus.DataAnalyserUnavailable;
            }
            
            // Looks up by identifier only, since the IP supplied by PerformSwitchMaintenanceTask
            // is always empty.
            CommonConnector existingSwitchConnector = GetExistingConnector(switchIndentifier);
            // An unknown switch and one already shut down are both reported as not removable, so a
            // second removal of the same switch gets this status.
            if (existingSwitchConnector == null || existingSwitchConnector.Status == ConnectorStatus.SHUTDOWN)
            {
                return SwitchMaintenanceStatus.NonRemovableSelectedSwitch;
            }
            IPAddress existingSwitchIPAddress = IPAddress.None;
            // With the empty string supplied by the caller, TryParse always fails here, so the
            // connector's own address is parsed instead.
            if (!IPAddress.TryParse(ipAddress, out existingSwitchIPAddress))
            {
                // IPAddress.Parse throws FormatException if the connector's stored address is not
                // a valid address, and that exception leaves this method.
                existingSwitchIPAddress = IPAddress.Parse(existingSwitchConnector.IpAddress);
            }
            // Only the connector is passed on; the address parsed above does not take part in the
            // removal.
            return SwitchMaintenanceHandler.Instance.RemoveSwitch(existingSwitchConnector);
        }

        /// <summary>
        /// Accepts the modification instructions and builds the appropriate parameters to
        /// coordinate with the <see cref="SwitchMaintenanceHandler"/> to modify the instance
        /// of a switch to be conducted gracefully, simultaneously and within tight resource usage.
        /// </summary>
        /// <param name="existingIPAddress">IP Address of the existing switch that is already connected.</param>
        /// <param name="newIPAddress">IP Address or encrypted password file name of the replacement switch.</param>
        /// <param name="userName">Service layer user to connect to switch with.</param>
        /// <param name="userPassword">Password of service layer user to connect to switch with.</param>
        /// <returns>The <see cref="SwitchMaintenanceStatus"/> of the result from the requested action.</returns>
        private SwitchMaintenanceStatus ModifySwitchFromDataAnalyser(int switchIndentifier, string existingIPAddress, string newIPAddress, string userName, string userPassword)
        {
            // Unlike add and remove, modify does not check the RTCE connection before proceeding.
            if (_analyserThread == null)
                return SwitchMaintenanceStatus.DataAnalyserUnavailable;

            IPAddress newSwitchIPAddress = IPAddress.None;
            bool usingFilename = false;
            string passwordFilename = string.Empty;
            // The replacement value is first tried as an address; only if that fails is it treated
            // as a file path.
            if (!IPAddress.TryParse(newIPAddress, out newSwitchIPAddress))
            {
                // The file must exist at this moment; an empty or mistyped value fails both tests
                // and returns UnknownFailure without contacting the maintenance handler.
                if (File.Exists(newIPAddress))
                {
                    passwordFilename = newIPAddress;
                    usingFilename = true;
                }
                else
                {
                    return SwitchMaintenanceStatus.UnknownFailure;
                }
            }
            ConnectionSettings newSwitchConnectionSettings = null;
            if (!usingFilename)
            {
                // Uses the same fixed port 50804 as adding a switch.
                newSwitchConnectionSettings = new ConnectionSettings(switchIndentifier, newSwitchIPAddress, 50804, userName, userPassword);
            }
            else
            {
                newSwitchConnectionSettings = new ConnectionSettings(passwordFilename);
            }
            // Lookup is by identifier, so the empty existing-IP argument does not take part.
            CommonConnector existingSwitchConnector = GetExistingConnector(switchIndentifier);
            if (existingSwitchConnector == null)
            {
                // A switch without a live connector gets a freshly generated one, so modify also
                // works for a switch that was configured but never connected.
                existingSwitchConnector = GetNewConnector(newSwitchConnectionSettings);
            }
            // The identifier, the current or new connector, and the replacement settings together
            // let the handler swap the connection in one call.
            return SwitchMaintenanceHandler.Instance.ModifySwitch(
                switchIndentifier,
                existingSwitchConnector,
                newSwitchConnectionSettings);
        }

        /// <summary>
        /// Generates a connector instance to the appropriate switching device based
        /// upon the <see cref="ConnectionSettings"/> instance that is passed in for
        /// this purpose.
        /// </summary>
        /// <param name="newSwitchConnectionSettings">Details of the connection properties of the
        /// switch that is to be connected to.</param>
        /// <returns>The appropriate <see cref="CommonConnector"/> instance or null
        /// in the event that the switching device type is not known or identified in
        /// the settings data as required.</returns>
        private CommonConnector GetNewConnector(ConnectionSettings newSwitchConnectionSettings)
        {
            CommonConnector newSwitchConnector = null;
            // Null settings give a null connector without touching the manager.
            if (newSwitchConnectionSettings != null)
            {
                // A one-element array whose only entry is null, passed as the override arguments.
                object[] nullOverrideArguments = new object[1];
                // The connector class is chosen from the switch type in the settings; an
                // unrecognised type gives null, which callers pass on unchanged.
                newSwitchConnector = _analyserThread.CurrentDataConnectorManager.GenerateCommonConnector(newSwitchConnectionSettings.SwitchType, nullOverrideArguments);
                if (newSwitchConnector != null)
                {
                    // Links the new connector back to the same manager that created it, before it
                    // is handed to the maintenance handler.
                    newSwitchConnector.InitialiseConnectionManager(_analyserThread.CurrentDataConnectorManager);
                    return newSwitchConnector;
                }
            }
            // Reached with null when the settings were null or no connector could be generated for
            // the type.
            return newSwitchConnector;
        }

        /// <summary>
        /// Retrieves the pointer to the existing switch, in the event that the switch has not
        /// yet been connected to then the value of -1 is returned, and the connector instance
        /// that is returned is null, indicating that the switch in question must be treated as
        /// non-existent and thus that it must be added, not modified or removed.
        /// </summary>
        /// <param name="existingIPAddress">IP Address of the existing device that is in use.</param>
        /// <param name="existingSwitchIdentifier">Identifier of the existing device that is in use.</param>
        /// <returns>The <see cref="CommonConnector"/> instance that represents the currently
        /// connected instance to the switch.</returns>
        private CommonConnector GetExistingConnector(
            string existingIPAddress,
            ref int existingSwitchIdentifier)
        {
            // Looks the connector up by address through the manager's indexer, before any
            // identifier resolution.
            CommonConnector existingSwitchConnector = _analyserThread.CurrentDataConnectorManager[existingIPAddress];
            // An identifier of -1 asks this method to resolve it; any other value is kept as given
            // and is not checked against the connector found.
            if (existingSwitchIdentifier == -1)
            {
                if (existingSwitchConnector != null)
                {
                    existingSwitchIdentifier = existingSwitchConnector.SwitchIdentifier;
                }
                else
                {
                    existingSwitchIdentifier = -1;
                }
                // With no connector at that address, the data pump is asked for the identifier
                // recorded against the address.
                if (existingSwitchIdentifier == -1)
                {
                    existingSwitchIdentifier = _analyserThread.CurrentDataConnectorManager.CurrentDataPump.RetrieveSwitchIdentifier(existingIPAddress);
                }
            }
            // Both must be known; for example, no connector at the address but a pump identifier
            // of 7 still returns null, though the caller's ref identifier is now 7.
            if (existingSwitchConnector == null || existingSwitchIdentifier == -1)
                return null;
            return existingSwitchConnector;
        }

        /// <summary>
        /// Retrieves the pointer to the existing switch by its identifier; the connector
        /// instance that is returned is null if the switch has not yet been connected to.
        /// </summary>
        /// <param name="existingSwitchIdentifier">Identifier of the existing device that is in use.</param>
        /// <returns>The <see cref="CommonConnector"/> instance that represents the currently
        /// connected instance to the switch.</returns>
        private CommonConnector GetExistingConnector(
            int existingSwitchIdentifier)
        {
            // The connector manager's identifier lookup gives null for an unknown switch, which
            // callers treat as not connected.
            CommonConnector existingSwitchConnector = _analyserThread.CurrentDataConnectorManager.GetConnectorBySwitchIdentifier(existingSwitchIdentifier);
            return existingSwitchConnector;
        }
        #endregion
    }
}
