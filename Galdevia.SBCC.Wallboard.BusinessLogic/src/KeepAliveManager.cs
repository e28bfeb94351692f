/*
 * Runs a single foreground worker thread. Once Start supplies the wallboard identity and the
 * management service, the thread ticks every two seconds and counts ticks to decide when to send a
 * keep-alive, when to push a modified wallboard definition to the service, and, in some garbage
 * modes, when to save and reload the definition. The worker reaches the definition manager by
 * posting work to the page's dispatcher, so periodic saves need SetSaveHandler first. The worker
 * then reads only what the UI thread stored in m_latestDefinitionMgr. Failures are recorded in
 * ManagementThreadException and logged, and the loop keeps running. Save can also be called
 * directly to push pending changes at once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Foundation.ServiceAgents;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using static Galdevia.SBCC.WebClient.BusinessLogic.WallboardInitialization;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// Management thread to release session keep alives at a regular interval.
    /// </summary>
    public static class KeepAliveManager
    {
        
        /// <summary>
        /// Length of one loop tick. Every interval below is a count of these ticks, so changing
        /// this value rescales all of them.
        /// </summary>
        private const int MANAGEMENT_THREAD_INTERVAL_MS = 2000;

        
        /// <summary>
        /// Stop waits this many ticks for the thread to exit: 2 × 2000 ms = 4 seconds.
        /// </summary>
        private const int MANAGEMENT_THREAD_SHUTDOWN_COUNT = 2;

        
        /// <summary>
        /// Keep-alive period in ticks: 120 × 2 s = 240 s. The counter starts at this value, so the
        /// first keep-alive goes out on the first tick after the initial delay.
        /// </summary>
        private const int KEEP_ALIVE_INTERVALS = 120;  

        
        /// <summary>
        /// Ticks before the first periodic definition save: 60 × 2 s = 120 s. The loop lengthens
        /// this period after each save of a modified definition.
        /// </summary>
        private const int UPDATE_DEFINITION_INITIAL_INTERVALS = 60;

        
        /// <summary>
        /// After a dirty save the save period becomes round(ticks elapsed × 1.2), for example 60 →
        /// 72 → 86 → 103 ticks, so a definition that keeps changing is saved less and less often.
        /// </summary>
        private const double UPDATE_DEFINITION_INCREASE_FACTOR = 1.2;

        
        /// <summary>
        /// The UI-thread copy of the definition manager is requested this many ticks before the
        /// save tick. This gives the dispatcher a tick to run the request before the save stage
        /// reads its result.
        /// </summary>
        private const int UPDATE_BEGIN_OFFSET_INTERVALS = 1;

        
        /// <summary>
        /// Compared against updateDefinitionRestartInterval. It only matters in garbage modes other
        /// than None and GC_Collection.
        /// </summary>
        private const int RESTART_INITIAL_INTERVALS = 43200;   // 24 hours

        /// <summary>
        /// Replaces the loop's restart threshold after ReloadDefinition reports failure.
        /// </summary>
        private const int RESTART_FAILED_INTERVALS = 900;      // 30 minutes

        /// <summary>
        /// Save sends its update asynchronously, so after a successful Save the worker waits this
        /// long before asking the UI thread to reload.
        /// </summary>
        private const int RESTART_SAVE_DELAY_MS = 5000;


        /// <summary>
        /// The worker sleeps this long once, before its first tick.
        /// </summary>
        private const int INITIAL_DELAY_MS = 5000;


        /// <summary>
        /// Holds the most recent exception caught by the worker loop or by a service completion
        /// callback. Each new failure overwrites it, and nothing here clears it.
        /// </summary>
        public static Exception ManagementThreadException { get { return m_managementThreadException; } }


        private const GarbageCollectionMode DEFAULT_GARBAGE_COLLECTION_MODE = GarbageCollectionMode.GC_Collection;


        /// <summary>
        /// When true, Save only clears dirty flags, and the loop sends no keep-alives and no
        /// definition updates. A successful reload also sets this flag.
        /// </summary>
        public static bool DemoMode
        {
            get { return m_demoMode; }
            set { m_demoMode = value; }
        }


        /// <summary>
        /// None disables both garbage behaviours. App_Recycle enables only the periodic
        /// save-and-reload. GC_Collection, the default, enables only the forced collection after
        /// each keep-alive.
        /// </summary>
        public static GarbageCollectionMode GarbageMode
        {
            get { return m_garbageMode; }
            set { m_garbageMode = value; }
        }


        /// <summary>
        /// Creates the worker thread without starting it; Start launches it. Because it is a
        /// foreground thread, it keeps the process alive until its loop ends.
        /// </summary>
        static KeepAliveManager()
        {
            m_garbageMode = DEFAULT_GARBAGE_COLLECTION_MODE;

            m_managementThread = new System.Threading.Thread(new ThreadStart(ManagementThreadRun));
            m_managementThread.IsBackground = false;
            m_managementThread.Name = "KeepAliveManagerThread";
        }


        /// <summary>
        /// Validates and stores the identity sent with every keep-alive and definition update. The
        /// first call starts the worker. Later calls only replace the stored values, and the
        /// running loop uses them from its next pass.
        /// </summary>
        public static void Start(int wallboardID, string wallboardName, int supervisorUserId, int supervisorViewId, 
                                    ManagementServiceManager managementService)
        {
            if (managementService == null)
            {
                throw new ArgumentNullException("managementService", "Management service manager was null");
            }
            if (wallboardID <= 0)
            {
                throw new ArgumentException("Wallboard ID must be greater than zero", "wallboardID");
            }
            if (supervisorUserId <= 0)
            {
                throw new ArgumentException("Supervisor user ID must be greater than zero", "supervisorUserId");
            }
            if (supervisorViewId <= 0)
            {
                throw new ArgumentException("Supervisor view ID must be greater than zero", "supervisorViewId");
            }
            if (String.IsNullOrEmpty(wallboardName))
            {
                throw new ArgumentException("Wallboard name must be non-null and non-empty", "wallboardName");
            }

            m_wallboardID = wallboardID;
            m_wallboardName = wallboardName;
            m_supervisorUserID = supervisorUserId;
            m_supervisorViewID = supervisorViewId;
            m_managementManager = managementService;

            if (!m_managementThreadRun)
            {
                m_managementThreadRun = true;
                m_managementThread.Start();
            }
        }


        /// <summary>
        /// Clears the loop flag, waits up to two ticks for the worker to finish its current sleep
        /// and exit, then drops the thread reference. It does nothing if the worker is not running.
        /// </summary>
        public static void Stop()
        {
            if (m_managementThreadRun)
            {
                m_managementThreadRun = false;
                m_managementThread.Join(MANAGEMENT_THREAD_INTERVAL_MS * MANAGEMENT_THREAD_SHUTDOWN_COUNT);
                m_managementThread = null;
            }
        }


        /// <summary>
        /// Registers the page whose dispatcher runs definition-manager access on the UI thread, and
        /// the provider of that manager. Until this is called, Save returns false and periodic
        /// definition saves do not happen.
        /// </summary>
        public static void SetSaveHandler(UIElement page, IDefinitionProvider provider)
        {
            if (page == null)
            {
                throw new ArgumentNullException("page", "User interface element was null");
            }
            if (provider == null)
            {
                throw new ArgumentNullException("provider", "Object supporting definition provision was null");
            }

            m_provider = provider;
            m_page = page;
        }


        /// <summary>
        /// Returns false when no provider is registered or the definition is clean. Returns true
        /// when pending changes were sent, or, in demo mode, when dirty flags were simply cleared.
        /// The update is asynchronous, so true means the request was sent; errors arrive later in
        /// the completion callback.
        /// </summary>
        public static bool Save()
        {
            bool ret = false;

            if (m_provider != null)
            {
                WallboardDefinitionManager managerReference = m_provider.GetDefinitionManager();

                if (!m_demoMode)
                {
                    //
                    // Find out if wallboard is dirty. A wall must not be saved if it has
                    // not been modified and database would reject it as well, because it has same version
                    // number.
                    //

                    WallboardDefinitionManager.DirtyState state;
                    try
                    {
                        managerReference.Lock();
                        state = managerReference.GetDirty();
                    }
                    finally
                    {
                        managerReference.Unlock();
                    }


                    if (state != WallboardDefinitionManager.DirtyState.Clean)
                    {
                        string serialized;

                        //
                        // Serialize manager in case if it has been modified.
                        //
                        try
                        {
                            managerReference.Lock();
                            serialized = WallboardDefinitionManager.Serialize(managerReference.Definition);
                        }
                        finally
                        {
                            managerReference.Unlock();
                        }

                        WallboardDefinition def = new WallboardDefinition();
                        def.WallboardId = m_wallboardID;
                        def.WallboardName = m_wallboardName;
                        def.UserId = m_supervisorUserID;
                        def.ViewId = m_supervisorViewID;
                        def.Definition = serialized;

                        //
                        // Save serialized version to database as an asynchronous operation.
                        //
                        m_managementManager.UpdateWallboardDefinition(def, true, ManagementServiceManager_UpdateWallboardDefinition);

                        // Dirty flags are cleared as soon as the request is issued, not when the
                        // completion callback reports success.
                        managerReference.ClearEntitiesDirty();

                        ret = true;
                    }
                }
                else
                {
                    managerReference.ClearEntitiesDirty();

                    ret = true;
                }
            }

            return ret;
        }


        /// <summary>
        /// Each pass runs up to four independent stages (restart, keep-alive, copy request and
        /// definition save). Each stage has its own counter and its own try block. The pass then
        /// advances all counters and sleeps one tick, and the loop exits when m_managementThreadRun
        /// turns false.
        /// </summary>
        private static void ManagementThreadRun()
        {
            try
            {
                // Each counter holds the ticks since its stage last ran. keepAliveInterval starts
                // at its threshold so the first keep-alive is immediate; the definition counters
                // start at zero.
                int keepAliveInterval = KEEP_ALIVE_INTERVALS;
                int updateDefinitionInterval = 0;
                int updateDefinitionRestartInterval = 0;
                int updateDefinitionInitialInterval = UPDATE_DEFINITION_INITIAL_INTERVALS;
                int restartIntervals = RESTART_INITIAL_INTERVALS;
                
                System.Threading.Thread.Sleep(INITIAL_DELAY_MS);

                while (m_managementThreadRun)
                {
                    // Restart stage: saves pending changes, then asks the UI thread to reload the
                    // definition. The dispatched delegate captures the local restartIntervals. A
                    // failed reload lowers the threshold to 900 ticks for later passes; a
                    // successful one switches to demo mode and stops the loop.
                    if (m_garbageMode != GarbageCollectionMode.None && m_garbageMode != GarbageCollectionMode.GC_Collection && 
                        !m_demoMode && restartIntervals <= updateDefinitionRestartInterval)
                    {
                        try
                        {
                            bool success = Save();
                            if (success)
                            {
                                System.Threading.Thread.Sleep(RESTART_SAVE_DELAY_MS);
                            }

                            // Attempt restart
                            m_page.Dispatcher.BeginInvoke(delegate()
                                                              {
                                                                  bool restartSuccess = m_provider.ReloadDefinition();
                                                                  if (restartSuccess)
                                                                  {
                                                                      // Success
                                                                      m_demoMode = true;
                                                                      m_managementThreadRun = false;
                                                                  }
                                                                  else
                                                                  {
                                                                      // Failed
                                                                      restartIntervals = RESTART_FAILED_INTERVALS;
                                                                  }
                                                              }
                                );
                        }
                        catch (Exception ex)
                        {
                            m_managementThreadException = ex;
                            ExceptionManager.SaveLastException(ex, "CCRWallboardApplication_");
                            if (System.Diagnostics.Debugger.IsAttached)
                            {
                                System.Diagnostics.Debugger.Break();
                            }
                        }

                        // The counter resets as soon as the reload is posted, before its outcome
                        // is known.
                        updateDefinitionRestartInterval = 0;
                    }


                    // Keep-alive stage, which runs every 120 ticks outside demo mode. Service
                    // errors are reported through the completion callback.
                    if (!m_demoMode && KEEP_ALIVE_INTERVALS <= keepAliveInterval)
                    {
                        try
                        {
                            m_managementManager.WallboardKeepAlive(m_wallboardID, ManagementServiceManager_WallboardKeepAlive);

                            // The forced collection follows the keep-alive in every mode except
                            // None and App_Recycle.
                            if (m_garbageMode != GarbageCollectionMode.None && m_garbageMode != GarbageCollectionMode.App_Recycle)
                            {
                                GarbageCollect();
                            }
                        }
                        catch (Exception ex)
                        {
                            m_managementThreadException = ex;
                            ExceptionManager.SaveLastException(ex, "CCRWallboardApplication_");

                            if (System.Diagnostics.Debugger.IsAttached)
                            {
                                System.Diagnostics.Debugger.Break();
                            }
                        }


                        // The counter resets even after an exception, so a failing keep-alive is
                        // retried on the normal schedule, not every tick.
                        keepAliveInterval = 0;
                    }


                    //
                    // Request a copy on the UI thread. We may not actually get it until the next pass through.
                    //

                    if (!m_demoMode && (updateDefinitionInitialInterval - UPDATE_BEGIN_OFFSET_INTERVALS) <= updateDefinitionInterval && m_page != null && m_provider != null)
                    {
                        try
                        {
                            // Copy-request stage. Its condition holds from one tick before the
                            // save threshold onward, so each such tick fetches the manager on the
                            // UI thread into m_latestDefinitionMgr until the save stage resets the
                            // counter.
                            m_page.Dispatcher.BeginInvoke(delegate()
                            {
                                m_latestDefinitionMgr = m_provider.GetDefinitionManager();
                            }
                            );
                        }
                        catch (Exception ex)
                        {
                            m_managementThreadException = ex;
                            ExceptionManager.SaveLastException(ex, "CCRWallboardApplication_");
                            if (System.Diagnostics.Debugger.IsAttached)
                            {
                                System.Diagnostics.Debugger.Break();
                            }
                        }
                    }


                    // Save stage. It needs a manager already fetched by the copy request; if the
                    // dispatcher has not run yet, the save waits for a later tick while
                    // updateDefinitionInterval keeps growing.
                    if (!m_demoMode && updateDefinitionInitialInterval <= updateDefinitionInterval && m_latestDefinitionMgr != null && 
                                m_page != null && m_provider != null)
                    {
                        try 
                        {
                            WallboardDefinitionManager.DirtyState state;
                            string serialized;

                            try
                            {
                                // The dirty state and the serialized text are read under one lock,
                                // so both describe the same definition state.
                                m_latestDefinitionMgr.Lock();
                                state = m_latestDefinitionMgr.GetDirty();
                                serialized = WallboardDefinitionManager.Serialize(m_latestDefinitionMgr.Definition);
                            }
                            finally
                            {
                                m_latestDefinitionMgr.Unlock();
                            }

                            if (state != WallboardDefinitionManager.DirtyState.Clean)
                            {
                                WallboardDefinition def = new WallboardDefinition();
                                def.WallboardId = m_wallboardID;
                                def.WallboardName = m_wallboardName;
                                def.UserId = m_supervisorUserID;
                                def.ViewId = m_supervisorViewID;
                                def.Definition = serialized;

                                m_managementManager.UpdateWallboardDefinition(def, true, ManagementServiceManager_UpdateWallboardDefinition);

                                m_page.Dispatcher.BeginInvoke(delegate()
                                {
                                    m_latestDefinitionMgr.ClearEntitiesDirty();
                                }
                                );

                                // Lengthens the save period based on the ticks actually elapsed. A
                                // save at tick 60 sets the next threshold to round(72.0) = 72, and
                                // then 72 gives round(86.4) = 86. A clean definition leaves the
                                // period unchanged.
                                updateDefinitionInitialInterval = (int)Math.Round((double)updateDefinitionInterval * UPDATE_DEFINITION_INCREASE_FACTOR);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_managementThreadException = ex;
                            ExceptionManager.SaveLastException(ex, "CCRWallboardApplication_");

                            if (System.Diagnostics.Debugger.IsAttached)
                            {
                                System.Diagnostics.Debugger.Break();
                            }
                        }

                        // Reset whether or not anything was saved and whether or not an exception
                        // occurred, so the next check comes one full period later.
                        updateDefinitionInterval = 0;
                    }


                    keepAliveInterval++;
                    updateDefinitionInterval++;
                    updateDefinitionRestartInterval++;

                    System.Threading.Thread.Sleep(MANAGEMENT_THREAD_INTERVAL_MS);
                }
            }
            catch (Exception ex)
            {
                // A ThreadAbortException is not recorded. Any other exception that escapes the
                // per-stage handlers ends the worker and is recorded.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    m_managementThreadException = ex;
                    ExceptionManager.SaveLastException(ex, "CCRWallboardApplication_");

                    if (System.Diagnostics.Debugger.IsAttached)
                    {
                        System.Diagnostics.Debugger.Break();
                    }
                }
            }
        }


        /// <summary>
        /// Completion callback for keep-alives. A service error is wrapped in a
        /// ManagementServiceException, so the recorded exception carries a descriptive message with
        /// the service error as its inner exception. A successful call does nothing.
        /// </summary>
        private static void ManagementServiceManager_WallboardKeepAlive(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                    throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. " +
                                                                "ManagementServiceManager.WallboardKeepAlive failed", e.Error);
            }
            catch (Exception ex)
            {
                m_managementThreadException = ex;
                ExceptionManager.SaveLastException(ex, "CCRWallboardApplication_");
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
        }


        /// <summary>
        /// Same handling as the keep-alive callback, for definition updates sent by both Save and
        /// the loop's save stage.
        /// </summary>
        private static void ManagementServiceManager_UpdateWallboardDefinition(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                    throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. " +
                                                                "ManagementServiceManager.UpdateWallboardDefinition failed", e.Error);
            }
            catch (Exception ex)
            {
                m_managementThreadException = ex;
                ExceptionManager.SaveLastException(ex, "CCRWallboardApplication_");
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
        }


        /// <summary>
        /// Forces a full blocking collection: collect, run finalizers, then collect again so
        /// objects released by finalizers are reclaimed too. It runs after each keep-alive in
        /// collection modes, so roughly every 240 s.
        /// </summary>
        private static void GarbageCollect()
        {
            System.GC.Collect();                        // 1st phase. Mark unreferenced and start finalizers

            // The following call blocks until all finalizers have been executed.
            // This may not happen until after thread sleep initiating shutdown procedure.
            System.GC.WaitForPendingFinalizers();

            System.GC.Collect(); // 2nd phase. Collect finalized objects.
        }


        private static Thread m_managementThread;


        /// <summary>
        /// Loop flag shared by the caller and the worker. Start sets it; Stop or a successful
        /// reload on the UI thread clears it.
        /// </summary>
        private static bool m_managementThreadRun;


        private static Exception m_managementThreadException;


        private static int m_wallboardID;      // Service ID of the wallboard


        private static string m_wallboardName;  // Name of the wallboard


        private static int m_supervisorUserID; // Service ID of the last user - security check


        private static int m_supervisorViewID; // Service ID of the last view - security check


        /// <summary>
        /// Written on the UI thread by the copy request and read by the worker's save stage. It
        /// stays null until the first request has run.
        /// </summary>
        private static WallboardDefinitionManager m_latestDefinitionMgr;


        private static IDefinitionProvider m_provider;


        private static UIElement m_page;


        private static ManagementServiceManager m_managementManager;


        private static bool m_demoMode;


        private static GarbageCollectionMode m_garbageMode;
    }
}
