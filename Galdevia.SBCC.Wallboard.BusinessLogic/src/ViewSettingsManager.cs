/*
 * Holds the supervisor's view settings and keeps a reference count for each hunt group (queue) in
 * the view, working through the management and realtime services. Start loads the view's existing
 * hunt groups with a count of 1. Create and delete requests then raise or lower those counts, and
 * only the first create or the last delete calls the services. m_queueIdProcessing serializes
 * those calls: it holds the queue being worked on across the asynchronous completion callbacks and
 * returns to idle (0) when the chain succeeds or fails. Because it starts at -1, no create or
 * delete proceeds until Start's callback has run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Foundation.ServiceAgents;

using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class ViewSettingsManager
    {
        #region members

        /// <summary>
        /// Maps a hunt group id to its number of outstanding create requests, and is guarded by
        /// m_syncViewQueueReferences.
        /// </summary>
        private readonly static Dictionary<int, int> m_viewQueueReferences = new Dictionary<int, int>();
        private readonly static object m_syncViewQueueReferences = new object(); 
        private const int SYNC_VIEW_QUEUE_DELAY_MS = 100;
        private const int CREATE_QUEUE_DELAY_MS = 1000;

        private static ViewSettings m_supervisorViewSettings = null;
        private static int m_supervisorViewID;

        private static ManagementServiceManager m_managementManager = null;
        private static RealtimeServiceManager m_realtimeManager = null;


        /// <summary>
        /// -1 until the initial hunt group load completes, 0 when idle, and otherwise the id whose
        /// service calls are in flight. Waiters poll it every SYNC_VIEW_QUEUE_DELAY_MS.
        /// </summary>
        private static int m_queueIdProcessing = INITIAL_QUEUE_ID;
        private const int INITIAL_QUEUE_ID = -1;
        private const int IDLE_QUEUE_ID = 0;

        #endregion

        #region public methods

        public static ViewSettings Settings
        {
            get { return m_supervisorViewSettings; }
        }

        /// <summary>
        /// Must run before any other member, since the service managers are only set here. The
        /// GetHuntGroupsView completion fills the reference table and moves the state from -1 to
        /// idle.
        /// </summary>
        public static void Start(ViewSettings supervisorViewSettings, int supervisorViewID, ManagementServiceManager managementService, RealtimeServiceManager realtimeManager)
        {
            m_supervisorViewSettings = supervisorViewSettings;
            m_managementManager = managementService;
            m_realtimeManager = realtimeManager;
            m_supervisorViewID = supervisorViewID;

            m_managementManager.GetHuntGroupsView(m_supervisorViewID, ManagementServiceManager_GetHuntGroupView);
        }

        /// <summary>
        /// Fires both service updates without waiting and stores the new settings at once, so
        /// Settings returns them even if a callback later throws.
        /// </summary>
        public static void Update(ViewSettings viewSettings)
        {
            // Update Management service
            m_managementManager.UpdateSupervisorViewSettings(viewSettings, ManagementServiceManager_UpdateSupervisorViewSettings);

            // Update Realtime service
            ThresholdSecondsValue threshold = new ThresholdSecondsValue();
            threshold.asaSecondsValue = viewSettings.ASAThreshold;
            threshold.lostSecondsValue = viewSettings.LostCallThreshold;
            threshold.viewId = viewSettings.ViewId;
            m_realtimeManager.SetASAThreshold(threshold, RealtimeServiceManager_SetASAThreshold);

            m_supervisorViewSettings = viewSettings;
        }

        /// <summary>
        /// Passes the private object overload to ThreadingUtility with CREATE_QUEUE_DELAY_MS (1000
        /// ms) as its delay argument; DeleteHuntGroupView passes 0 instead.
        /// </summary>
        public static void CreateHuntGroupView(int queueId)
        {
            ThreadingUtility.Function function = new ThreadingUtility.Function(CreateHuntGroupView);
            ThreadingUtility.ExecuteFunction(function, queueId, CREATE_QUEUE_DELAY_MS);
        }

        public static void DeleteHuntGroupView(int queueId)
        {
            ThreadingUtility.Function function = new ThreadingUtility.Function(DeleteHuntGroupView);
            ThreadingUtility.ExecuteFunction(function, queueId, 0);
        }

        #endregion

        #region private methods
        
        private static void CreateHuntGroupView(Object param)
        {
            // Polls without the lock until no service chain is in flight, which includes the
            // initial -1 state before Start's callback.
            while (m_queueIdProcessing != IDLE_QUEUE_ID)
            {
                Thread.Sleep(SYNC_VIEW_QUEUE_DELAY_MS);
            }

            int queueId = (int)param;
            // Queue id 0 is the idle marker and is ignored.
            if (queueId != IDLE_QUEUE_ID)
            {
                lock (m_syncViewQueueReferences)
                {
                    // Rechecked under the lock because another worker may have claimed the slot
                    // after the first loop. Monitor.Wait releases the lock while waiting, so
                    // completion callbacks can take it and reset the state.
                    while (m_queueIdProcessing != IDLE_QUEUE_ID)
                    {
                        Monitor.Wait(m_syncViewQueueReferences, SYNC_VIEW_QUEUE_DELAY_MS);
                    }

                    // On the first reference, claims the slot and starts the create call; the
                    // count of 1 is added only after the realtime step also succeeds. Otherwise
                    // only the count grows, e.g. from 1 to 2, with no service call.
                    if (!m_viewQueueReferences.ContainsKey(queueId))
                    {
                        m_queueIdProcessing = queueId;
                        m_managementManager.CreateHuntGroupView(m_supervisorViewID, queueId, IDLE_QUEUE_ID, ManagementServiceManager_CreateHuntGroupView);
                    }
                    else
                    {
                        m_viewQueueReferences[queueId] = ++m_viewQueueReferences[queueId];
                    }
                }
            }
        }

        
        private static void DeleteHuntGroupView(Object param)
        {
            while (m_queueIdProcessing != IDLE_QUEUE_ID)
            {
                Thread.Sleep(SYNC_VIEW_QUEUE_DELAY_MS);
            }

            int queueId = (int)param;
            if (queueId != IDLE_QUEUE_ID)
            {
                lock (m_syncViewQueueReferences)
                {
                    while (m_queueIdProcessing != IDLE_QUEUE_ID)
                    {
                        Monitor.Wait(m_syncViewQueueReferences, SYNC_VIEW_QUEUE_DELAY_MS);
                    }

                    // A queue with no entry is ignored. At a count of 1 the view is deleted
                    // through the service and the entry is removed in the callback. At higher
                    // counts the count drops, e.g. from 3 to 2, with no call.
                    if (m_viewQueueReferences.ContainsKey(queueId))
                    {
                        if (1 == m_viewQueueReferences[queueId])
                        {
                            m_queueIdProcessing = queueId;
                            m_managementManager.DeleteHuntGroupView(m_supervisorViewID, queueId, ManagementServiceManager_DeleteHuntGroupView);
                        }
                        else
                        {
                            m_viewQueueReferences[queueId] = --m_viewQueueReferences[queueId];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An error is rethrown as WallboardException from the completion callback. Success changes
        /// no state here.
        /// </summary>
        private static void RealtimeServiceManager_SetASAThreshold(object sender, SetASAThresholdCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                throw new WallboardException("The Wallboard experienced communication failure with the Realtime Calculation Service. RealtimeServiceManager.SetASAThreshold failed", e.Error);
            }
        }

        /// <summary>
        /// Last step of the create chain: on success the processing queue gets a count of 1 and the
        /// slot returns to idle. On failure the slot is released before throwing so that waiting
        /// workers can continue.
        /// </summary>
        private static void RealtimeServiceManager_AddHuntGroupToASA(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                lock (m_syncViewQueueReferences)
                {
                    if (!m_viewQueueReferences.ContainsKey(m_queueIdProcessing))
                    {
                        m_viewQueueReferences.Add(m_queueIdProcessing, 1);
                    }

                    m_queueIdProcessing = IDLE_QUEUE_ID;
                }
            }
            else
            {
                lock (m_syncViewQueueReferences)
                {
                    m_queueIdProcessing = IDLE_QUEUE_ID;
                }

                throw new WallboardException("The Wallboard experienced communication failure with the Realtime Calculation Service. RealtimeServiceManager.AddHuntGroupToASA failed", e.Error);
            }
        }

        private static void ManagementServiceManager_UpdateSupervisorViewSettings(object sender, UpdateSupervisorViewSettingsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.UpdateSupervisorViewSettings failed", e.Error);
            }
        }
        
        /// <summary>
        /// Chained from the create request: the realtime service is told about the new hunt group
        /// using the id still held in m_queueIdProcessing. That id stays claimed until the realtime
        /// callback finishes.
        /// </summary>
        private static void ManagementServiceManager_CreateHuntGroupView(object sender, CreateHuntGroupViewCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Notify realtime about new stat
                m_realtimeManager.AddHuntGroupToASA(m_queueIdProcessing, m_supervisorViewID, RealtimeServiceManager_AddHuntGroupToASA);
            }
            else
            {
                lock (m_syncViewQueueReferences)
                {
                    m_queueIdProcessing = IDLE_QUEUE_ID;
                }

                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.CreateHuntGroupView failed", e.Error);
            }
        }
        
        /// <summary>
        /// On success, removes the queue's entry entirely instead of decrementing it and frees the
        /// slot. On failure the entry and its count of 1 remain.
        /// </summary>
        private static void ManagementServiceManager_DeleteHuntGroupView(object sender, DeleteHuntGroupViewCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                lock (m_syncViewQueueReferences)
                {
                    if (m_viewQueueReferences.ContainsKey(m_queueIdProcessing))
                    {
                        m_viewQueueReferences.Remove(m_queueIdProcessing);
                    }

                    m_queueIdProcessing = IDLE_QUEUE_ID;
                }
            }
            else
            {
                lock (m_syncViewQueueReferences)
                {
                    m_queueIdProcessing = IDLE_QUEUE_ID;
                }

                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.DeleteHuntGroupView failed", e.Error);
            }
        }
        
        /// <summary>
        /// Each returned hunt group starts at a count of 1, and a duplicate in the result is
        /// counted once. Resetting to idle here is what first lets create and delete run, and on
        /// error the slot is still released before throwing.
        /// </summary>
        private static void ManagementServiceManager_GetHuntGroupView(object sender, GetHuntGroupsViewCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                lock (m_syncViewQueueReferences)
                {
                    foreach (HuntGroup huntGroup in e.Result)
                    {
                        if (!m_viewQueueReferences.ContainsKey(huntGroup.HuntGroupId))
                        {
                            m_viewQueueReferences.Add(huntGroup.HuntGroupId, 1);
                        }
                    }
                    m_queueIdProcessing = IDLE_QUEUE_ID;
                }
            }
            else
            {
                lock (m_syncViewQueueReferences)
                {
                    m_queueIdProcessing = IDLE_QUEUE_ID;
                }

                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.GetHuntGroupView failed", e.Error);
            }
        }

        #endregion
    }

}
