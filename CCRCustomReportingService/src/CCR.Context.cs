/*
 * Gives the rest of the service typed access to the reporting database through one Entity
 * Framework ObjectContext subclass, CCREntities. A caller creates a context, reads an ObjectSet
 * property to build LINQ queries over one entity set, and adds new objects either through those
 * sets or through the AddTo helpers. Pending changes are written by SaveChanges, which this class
 * inherits. Every set is built on first read and cached in a private field of the instance, so the
 * sets, the change tracker and the connection are shared by everything done through one context.
 * Each report wrapper turns its arguments into named ObjectParameters, sending null as a typed
 * NULL, and hands them to ExecuteFunction, which runs the procedure at once.
 */
namespace CCRCustomReportingService
{
    using System;
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    /// <summary>
    /// Typed ObjectContext over the reporting model. It exposes one lazily created ObjectSet per
    /// entity set, deprecated AddTo helpers, and wrappers for the report procedures. An
    /// ObjectContext is not thread-safe, and the lazy set fields below are not synchronized, so an
    /// instance must not be shared across threads. Entities queried through it stay tracked until
    /// it is disposed, so use one instance per unit of work and dispose it.
    /// </summary>
    public partial class CCREntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// "name=CCREntities" makes EF look up the connection string of that name in the
        /// application configuration. That entry must be an entity connection string carrying
        /// metadata, provider and provider connection string. The second argument is the default
        /// container name and must equal the entity container in the model, or the entity set names
        /// used below cannot be resolved.
        /// </summary>
        public CCREntities()
            : base("name=CCREntities", "CCREntities")
        {
            // Lazy loading being on means that reading a navigation property that is not yet
            // loaded runs a query at that moment. That works only while this context is alive and
            // not disposed. Inside a loop, each unloaded navigation read issues its own query.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// connectionString must be either a full entity connection string or a "name=..."
        /// reference to one in configuration. A plain provider connection string has no metadata,
        /// so the model cannot be loaded from it.
        /// </summary>
        public CCREntities(string connectionString)
            : base(connectionString, "CCREntities")
        {
            // Set the same way in every constructor, so loading behaviour does not depend on which
            // constructor created the context.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// The given EntityConnection's metadata must describe the CCREntities container. EF does
        /// not dispose a connection it did not create, so the caller keeps ownership of this
        /// connection and must close and dispose it.
        /// </summary>
        public CCREntities(EntityConnection connection)
            : base(connection, "CCREntities")
        {
            // Set the same way in every constructor, so loading behaviour does not depend on which
            // constructor created the context.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
        #region ObjectSet Properties
    
        /// <summary>
        /// The first read creates the ObjectSet and caches it in the field; later reads on the same
        /// context return that same instance. The string must match the entity set name in the
        /// model. A mismatch compiles but throws on first access, and every other set property
        /// follows the same rule.
        /// </summary>
        public ObjectSet<tblActivityLookup> tblActivityLookups
        {
            // The getter has no effect other than filling the cache field. It never queries the
            // database, so reading tblActivityLookups several times in one method costs one
            // CreateObjectSet call in total on this context.
            get
            {
                // A null field is the only sign that the set has not been built yet. If
                // CreateObjectSet throws, the assignment never happens and the field stays null,
                // so the next read tries again and throws again instead of returning a half-built
                // set.
                if ((_tblActivityLookups == null))
                {
                    // CreateObjectSet resolves the name against the model and builds a query root.
                    // It opens no connection and runs no SQL. Rows are fetched only when a query
                    // over the set is enumerated or when an operator such as Count or First is
                    // called.
                    _tblActivityLookups = base.CreateObjectSet<tblActivityLookup>("tblActivityLookups");
                }
                return _tblActivityLookups;
            }
        }
        /// <summary>
        /// Per-instance cache for the tblActivityLookups set. It is never cleared, so within one
        /// context every query started from the property uses this same object, and a second
        /// context builds its own.
        /// </summary>
        private ObjectSet<tblActivityLookup> _tblActivityLookups;
    
        /// <summary>
        /// The literal "tblAgentActivities" is not derived from the type name at run time. The
        /// y-to-ies plural is part of the model's set name, so renaming the C# class alone leaves
        /// this lookup working, while renaming the set in the model without editing this string
        /// makes the first read throw.
        /// </summary>
        public ObjectSet<tblAgentActivity> tblAgentActivities
        {
            get
            {
                if ((_tblAgentActivities == null))
                {
                    _tblAgentActivities = base.CreateObjectSet<tblAgentActivity>("tblAgentActivities");
                }
                return _tblAgentActivities;
            }
        }
        private ObjectSet<tblAgentActivity> _tblAgentActivities;
    
        /// <summary>
        /// Entities read through this set are identity-resolved by key within this context. Two
        /// queries that both return the row with the same key hand back the same object instance,
        /// not two copies, and the second query does not replace values the first one loaded.
        /// </summary>
        public ObjectSet<tblAgentHGBridge> tblAgentHGBridges
        {
            get
            {
                if ((_tblAgentHGBridges == null))
                {
                    _tblAgentHGBridges = base.CreateObjectSet<tblAgentHGBridge>("tblAgentHGBridges");
                }
                return _tblAgentHGBridges;
            }
        }
        private ObjectSet<tblAgentHGBridge> _tblAgentHGBridges;
    
        /// <summary>
        /// Because this getter returns one cached ObjectSet, assigning tblAlarms.MergeOption, for
        /// example NoTracking, changes every later query started from this property on the same
        /// context, not just the next one. The assignment lasts until it is changed back or the
        /// context is disposed.
        /// </summary>
        public ObjectSet<tblAlarm> tblAlarms
        {
            get
            {
                if ((_tblAlarms == null))
                {
                    _tblAlarms = base.CreateObjectSet<tblAlarm>("tblAlarms");
                }
                return _tblAlarms;
            }
        }
        private ObjectSet<tblAlarm> _tblAlarms;
    
        /// <summary>
        /// Calling Include on this set returns a new query and leaves the cached set untouched, so
        /// an Include path added in one method does not leak into other queries that start from
        /// tblAlarmDetails.
        /// </summary>
        public ObjectSet<tblAlarmDetail> tblAlarmDetails
        {
            get
            {
                if ((_tblAlarmDetails == null))
                {
                    _tblAlarmDetails = base.CreateObjectSet<tblAlarmDetail>("tblAlarmDetails");
                }
                return _tblAlarmDetails;
            }
        }
        private ObjectSet<tblAlarmDetail> _tblAlarmDetails;

        /// <summary>
        /// A row is removed by passing a tracked entity from this set to DeleteObject. The row
        /// stays in the table until SaveChanges runs, and DeleteObject on an object this context
        /// does not track throws InvalidOperationException.
        /// </summary>
        public ObjectSet<tblAlarmStatusLookup> tblAlarmStatusLookups
        {
            get
            {
                if ((_tblAlarmStatusLookups == null))
                {
                    _tblAlarmStatusLookups = base.CreateObjectSet<tblAlarmStatusLookup>("tblAlarmStatusLookups");
                }
                return _tblAlarmStatusLookups;
            }
        }
        private ObjectSet<tblAlarmStatusLookup> _tblAlarmStatusLookups;

        /// <summary>
        /// Attach on this set takes a detached object for a row that already exists and tracks it
        /// as Unchanged. Only property changes made after the Attach are written by SaveChanges;
        /// values set before it are taken as the original state.
        /// </summary>
        public ObjectSet<tblAlarmTypeLookup> tblAlarmTypeLookups
        {
            get
            {
                if ((_tblAlarmTypeLookups == null))
                {
                    _tblAlarmTypeLookups = base.CreateObjectSet<tblAlarmTypeLookup>("tblAlarmTypeLookups");
                }
                return _tblAlarmTypeLookups;
            }
        }
        private ObjectSet<tblAlarmTypeLookup> _tblAlarmTypeLookups;

        /// <summary>
        /// CreateObjectSet&lt;T&gt; checks that the named set holds entities of type T. If the
        /// model mapped this name to another element type, the first read throws rather than
        /// returning a set of the wrong type.
        /// </summary>
        public ObjectSet<tblAlarmViewerTypeLookup> tblAlarmViewerTypeLookups
        {
            get
            {
                if ((_tblAlarmViewerTypeLookups == null))
                {
                    _tblAlarmViewerTypeLookups = base.CreateObjectSet<tblAlarmViewerTypeLookup>("tblAlarmViewerTypeLookups");
                }
                return _tblAlarmViewerTypeLookups;
            }
        }
        private ObjectSet<tblAlarmViewerTypeLookup> _tblAlarmViewerTypeLookups;

        /// <summary>
        /// The cached set belongs to this context and ends with it. A query built from tblCallbacks
        /// and enumerated after the context has been disposed throws ObjectDisposedException; it
        /// does not open a new connection on its own.
        /// </summary>
        public ObjectSet<tblCallback> tblCallbacks
        {
            get
            {
                if ((_tblCallbacks == null))
                {
                    _tblCallbacks = base.CreateObjectSet<tblCallback>("tblCallbacks");
                }
                return _tblCallbacks;
            }
        }
        private ObjectSet<tblCallback> _tblCallbacks;

        /// <summary>
        /// Operators applied to this set before enumeration, such as Where or OrderBy, are
        /// translated to SQL and run in the database. Calling ToList or AsEnumerable first pulls
        /// every row of tblCallEnds into memory and filters it there.
        /// </summary>
        public ObjectSet<tblCallEnd> tblCallEnds
        {
            get
            {
                if ((_tblCallEnds == null))
                {
                    _tblCallEnds = base.CreateObjectSet<tblCallEnd>("tblCallEnds");
                }
                return _tblCallEnds;
            }
        }
        private ObjectSet<tblCallEnd> _tblCallEnds;

        /// <summary>
        /// A query built from this set runs again each time it is enumerated. Two foreach loops
        /// over the same tblCallLists query make two database round trips, unlike the one-pass
        /// ObjectResult returned by the function imports further down.
        /// </summary>
        public ObjectSet<tblCallList> tblCallLists
        {
            get
            {
                if ((_tblCallLists == null))
                {
                    _tblCallLists = base.CreateObjectSet<tblCallList>("tblCallLists");
                }
                return _tblCallLists;
            }
        }
        private ObjectSet<tblCallList> _tblCallLists;

        /// <summary>
        /// A query over this set that matches no rows yields an empty sequence, never null. First
        /// throws InvalidOperationException in that case while FirstOrDefault returns null, so that
        /// choice decides what an empty table means for the caller.
        /// </summary>
        public ObjectSet<tblCategoryLookup> tblCategoryLookups
        {
            get
            {
                if ((_tblCategoryLookups == null))
                {
                    _tblCategoryLookups = base.CreateObjectSet<tblCategoryLookup>("tblCategoryLookups");
                }
                return _tblCategoryLookups;
            }
        }
        private ObjectSet<tblCategoryLookup> _tblCategoryLookups;

        /// <summary>
        /// Identity resolution holds only inside one context. Two CCREntities instances that load
        /// the same tblConferences row hold two separate objects, and an edit to one is not seen by
        /// the other until it is saved and read again.
        /// </summary>
        public ObjectSet<tblConference> tblConferences
        {
            get
            {
                if ((_tblConferences == null))
                {
                    _tblConferences = base.CreateObjectSet<tblConference>("tblConferences");
                }
                return _tblConferences;
            }
        }
        private ObjectSet<tblConference> _tblConferences;

        /// <summary>
        /// Edits to entities read through this set are recorded by the context. SaveChanges writes
        /// an UPDATE only for entities whose properties changed, and only for the columns that
        /// changed; unchanged entities produce no statement.
        /// </summary>
        public ObjectSet<tblDashboardGoal> tblDashboardGoals
        {
            get
            {
                if ((_tblDashboardGoals == null))
                {
                    _tblDashboardGoals = base.CreateObjectSet<tblDashboardGoal>("tblDashboardGoals");
                }
                return _tblDashboardGoals;
            }
        }
        private ObjectSet<tblDashboardGoal> _tblDashboardGoals;

        /// <summary>
        /// ObjectSet&lt;T&gt; is an IQueryable&lt;T&gt;, so this property can be handed to code
        /// that composes further operators. Each operator builds a new query object, and the cached
        /// set itself is never changed by that composition.
        /// </summary>
        public ObjectSet<tblDashboardPane> tblDashboardPanes
        {
            get
            {
                if ((_tblDashboardPanes == null))
                {
                    _tblDashboardPanes = base.CreateObjectSet<tblDashboardPane>("tblDashboardPanes");
                }
                return _tblDashboardPanes;
            }
        }
        private ObjectSet<tblDashboardPane> _tblDashboardPanes;

        /// <summary>
        /// ToTraceString on a query built from this set, cast to ObjectQuery, returns the SQL that
        /// would run without executing it. That shows how a Where or OrderBy over
        /// tblDashboardPaneLocationLookups is translated before it reaches the database.
        /// </summary>
        public ObjectSet<tblDashboardPaneLocationLookup> tblDashboardPaneLocationLookups
        {
            get
            {
                if ((_tblDashboardPaneLocationLookups == null))
                {
                    _tblDashboardPaneLocationLookups = base.CreateObjectSet<tblDashboardPaneLocationLookup>("tblDashboardPaneLocationLookups");
                }
                return _tblDashboardPaneLocationLookups;
            }
        }
        private ObjectSet<tblDashboardPaneLocationLookup> _tblDashboardPaneLocationLookups;

        /// <summary>
        /// Execute(MergeOption.NoTracking) on this set runs it once with that option and leaves the
        /// set's own MergeOption unchanged, unlike assigning the MergeOption property of the cached
        /// instance, which affects every later query from it.
        /// </summary>
        public ObjectSet<tblDashboardPaneTypeLookup> tblDashboardPaneTypeLookups
        {
            get
            {
                if ((_tblDashboardPaneTypeLookups == null))
                {
                    _tblDashboardPaneTypeLookups = base.CreateObjectSet<tblDashboardPaneTypeLookup>("tblDashboardPaneTypeLookups");
                }
                return _tblDashboardPaneTypeLookups;
            }
        }
        private ObjectSet<tblDashboardPaneTypeLookup> _tblDashboardPaneTypeLookups;

        /// <summary>
        /// ApplyCurrentValues on this set copies the scalar values of a detached object onto the
        /// tracked entity with the same key and marks the changed properties as modified. It throws
        /// if no entity with that key is tracked by this context.
        /// </summary>
        public ObjectSet<tblDatabaseMonitorAlarm> tblDatabaseMonitorAlarms
        {
            get
            {
                if ((_tblDatabaseMonitorAlarms == null))
                {
                    _tblDatabaseMonitorAlarms = base.CreateObjectSet<tblDatabaseMonitorAlarm>("tblDatabaseMonitorAlarms");
                }
                return _tblDatabaseMonitorAlarms;
            }
        }
        private ObjectSet<tblDatabaseMonitorAlarm> _tblDatabaseMonitorAlarms;

        /// <summary>
        /// Detach on this set stops tracking an entity. Changes made to it afterwards are invisible
        /// to SaveChanges, and the detached object can no longer lazy-load navigation properties,
        /// since it no longer belongs to any context.
        /// </summary>
        public ObjectSet<tblExtension> tblExtensions
        {
            get
            {
                if ((_tblExtensions == null))
                {
                    _tblExtensions = base.CreateObjectSet<tblExtension>("tblExtensions");
                }
                return _tblExtensions;
            }
        }
        private ObjectSet<tblExtension> _tblExtensions;

        /// <summary>
        /// A query over this set reads the database only. An object added through
        /// AddTotblExtensionHGBridges and not yet saved is not returned, so
        /// tblExtensionHGBridges.Count() right after such an add still shows the count from before
        /// the add.
        /// </summary>
        public ObjectSet<tblExtensionHGBridge> tblExtensionHGBridges
        {
            get
            {
                if ((_tblExtensionHGBridges == null))
                {
                    _tblExtensionHGBridges = base.CreateObjectSet<tblExtensionHGBridge>("tblExtensionHGBridges");
                }
                return _tblExtensionHGBridges;
            }
        }
        private ObjectSet<tblExtensionHGBridge> _tblExtensionHGBridges;
    
        /// <summary>
        /// Re-querying this set on the same context with the default AppendOnly option hands back
        /// the tracked objects with the values they had when first loaded. A row changed in the
        /// database since then shows its new values only after Refresh or a query run with
        /// OverwriteChanges.
        /// </summary>
        public ObjectSet<tblHGStateLookup> tblHGStateLookups
        {
            get
            {
                if ((_tblHGStateLookups == null))
                {
                    _tblHGStateLookups = base.CreateObjectSet<tblHGStateLookup>("tblHGStateLookups");
                }
                return _tblHGStateLookups;
            }
        }
        private ObjectSet<tblHGStateLookup> _tblHGStateLookups;

        /// <summary>
        /// The property has no setter, so callers cannot swap in another set. The field is private
        /// to the whole class, and other parts of this partial class can reach it, so any code
        /// there that resets it to null makes the next read build a new set.
        /// </summary>
        public ObjectSet<tblHGSupervisorBridge> tblHGSupervisorBridges
        {
            get
            {
                if ((_tblHGSupervisorBridges == null))
                {
                    _tblHGSupervisorBridges = base.CreateObjectSet<tblHGSupervisorBridge>("tblHGSupervisorBridges");
                }
                return _tblHGSupervisorBridges;
            }
        }
        private ObjectSet<tblHGSupervisorBridge> _tblHGSupervisorBridges;

        /// <summary>
        /// Local variables used in a Where over this set are captured, not copied. The value is
        /// read when the query runs, so changing the variable between building and enumerating the
        /// query changes the parameter value sent to the database.
        /// </summary>
        public ObjectSet<tblHGViewBridge> tblHGViewBridges
        {
            get
            {
                if ((_tblHGViewBridges == null))
                {
                    _tblHGViewBridges = base.CreateObjectSet<tblHGViewBridge>("tblHGViewBridges");
                }
                return _tblHGViewBridges;
            }
        }
        private ObjectSet<tblHGViewBridge> _tblHGViewBridges;

        /// <summary>
        /// Contains on a local collection inside a Where over this set is translated to an IN list,
        /// so checking 3 keys runs one query with 3 values rather than 3 separate queries.
        /// </summary>
        public ObjectSet<tblHuntGroup> tblHuntGroups
        {
            get
            {
                if ((_tblHuntGroups == null))
                {
                    _tblHuntGroups = base.CreateObjectSet<tblHuntGroup>("tblHuntGroups");
                }
                return _tblHuntGroups;
            }
        }
        private ObjectSet<tblHuntGroup> _tblHuntGroups;

        /// <summary>
        /// A method that builds a query from tblIncomingCallRoutes inside a using block for its
        /// context and returns it unenumerated hands back a query whose context is already
        /// disposed. The caller's first enumeration then throws.
        /// </summary>
        public ObjectSet<tblIncomingCallRoute> tblIncomingCallRoutes
        {
            get
            {
                if ((_tblIncomingCallRoutes == null))
                {
                    _tblIncomingCallRoutes = base.CreateObjectSet<tblIncomingCallRoute>("tblIncomingCallRoutes");
                }
                return _tblIncomingCallRoutes;
            }
        }
        private ObjectSet<tblIncomingCallRoute> _tblIncomingCallRoutes;
    
        /// <summary>
        /// AsEnumerable on a query from this set is where translation to SQL stops. Operators after
        /// it, such as a call to a C# helper method, run in memory on rows already fetched from the
        /// database.
        /// </summary>
        public ObjectSet<tblLastStatReset> tblLastStatResets
        {
            get
            {
                if ((_tblLastStatResets == null))
                {
                    _tblLastStatResets = base.CreateObjectSet<tblLastStatReset>("tblLastStatResets");
                }
                return _tblLastStatResets;
            }
        }
        private ObjectSet<tblLastStatReset> _tblLastStatResets;
    
        /// <summary>
        /// A method call that LINQ to Entities cannot translate, such as a custom C# function
        /// inside a Where over this set, makes the query throw NotSupportedException when it is
        /// enumerated, not when it is written.
        /// </summary>
        public ObjectSet<tblLastStatResetType> tblLastStatResetTypes
        {
            get
            {
                if ((_tblLastStatResetTypes == null))
                {
                    _tblLastStatResetTypes = base.CreateObjectSet<tblLastStatResetType>("tblLastStatResetTypes");
                }
                return _tblLastStatResetTypes;
            }
        }
        private ObjectSet<tblLastStatResetType> _tblLastStatResetTypes;

        /// <summary>
        /// LINQ to Entities needs ordered input before Skip. tblLatestReports.Skip(10) without an
        /// OrderBy throws NotSupportedException at enumeration, while OrderBy first and then
        /// Skip(10).Take(10) returns rows 11 to 20 of that order.
        /// </summary>
        public ObjectSet<tblLatestReport> tblLatestReports
        {
            get
            {
                if ((_tblLatestReports == null))
                {
                    _tblLatestReports = base.CreateObjectSet<tblLatestReport>("tblLatestReports");
                }
                return _tblLatestReports;
            }
        }
        private ObjectSet<tblLatestReport> _tblLatestReports;

        /// <summary>
        /// "tblLicenseInfoes" is the entity set name as the model spells it. Changing the spelling
        /// here without changing the model breaks the lookup on first access.
        /// </summary>
        public ObjectSet<tblLicenseInfo> tblLicenseInfoes
        {
            // String comparisons in a Where over this set are done by the database, so whether
            // "ABC" equals "abc" follows the column's collation rather than C# string equality.
            get
            {
                if ((_tblLicenseInfoes == null))
                {
                    _tblLicenseInfoes = base.CreateObjectSet<tblLicenseInfo>("tblLicenseInfoes");
                }
                return _tblLicenseInfoes;
            }
        }
        private ObjectSet<tblLicenseInfo> _tblLicenseInfoes;

        /// <summary>
        /// A Select that projects part of each row into an anonymous or other non-entity type
        /// returns objects the context does not track, so edits to them cannot be saved and no
        /// identity resolution applies to them.
        /// </summary>
        public ObjectSet<tblReportFilter> tblReportFilters
        {
            get
            {
                if ((_tblReportFilters == null))
                {
                    _tblReportFilters = base.CreateObjectSet<tblReportFilter>("tblReportFilters");
                }
                return _tblReportFilters;
            }
        }
        private ObjectSet<tblReportFilter> _tblReportFilters;

        /// <summary>
        /// Single on a query over this set throws when it finds zero rows or more than one, which
        /// fits lookups by a unique value. First takes whichever row comes first, and without an
        /// OrderBy that row is not fixed.
        /// </summary>
        public ObjectSet<tblReportGroup> tblReportGroups
        {
            get
            {
                if ((_tblReportGroups == null))
                {
                    _tblReportGroups = base.CreateObjectSet<tblReportGroup>("tblReportGroups");
                }
                return _tblReportGroups;
            }
        }
        private ObjectSet<tblReportGroup> _tblReportGroups;

        /// <summary>
        /// Any on this set becomes an existence test in SQL and materializes no entity, so checking
        /// for a matching row adds nothing to the change tracker.
        /// </summary>
        public ObjectSet<tblReportParameter> tblReportParameters
        {
            get
            {
                if ((_tblReportParameters == null))
                {
                    _tblReportParameters = base.CreateObjectSet<tblReportParameter>("tblReportParameters");
                }
                return _tblReportParameters;
            }
        }
        private ObjectSet<tblReportParameter> _tblReportParameters;

        /// <summary>
        /// With lazy loading on, each navigation read on entities from this set can run its own
        /// query. Include with a path string on the query loads the named related rows in the same
        /// round trip instead.
        /// </summary>
        public ObjectSet<tblReportParametersScheduleLookup> tblReportParametersScheduleLookups
        {
            get
            {
                if ((_tblReportParametersScheduleLookups == null))
                {
                    _tblReportParametersScheduleLookups = base.CreateObjectSet<tblReportParametersScheduleLookup>("tblReportParametersScheduleLookups");
                }
                return _tblReportParametersScheduleLookups;
            }
        }
        private ObjectSet<tblReportParametersScheduleLookup> _tblReportParametersScheduleLookups;

        /// <summary>
        /// Refresh with RefreshMode.StoreWins re-reads tracked tblReport entities from the database
        /// and overwrites their values, discarding unsaved edits. ClientWins keeps the edits and
        /// only updates the original values, so SaveChanges then writes the edits.
        /// </summary>
        public ObjectSet<tblReport> tblReports
        {
            get
            {
                if ((_tblReports == null))
                {
                    _tblReports = base.CreateObjectSet<tblReport>("tblReports");
                }
                return _tblReports;
            }
        }
        private ObjectSet<tblReport> _tblReports;

        /// <summary>
        /// Query results from this set are streamed while enumerated. Running another command on
        /// the same connection inside a foreach over such a query, for example SaveChanges, needs a
        /// second command while a reader is open, and whether that works depends on the provider
        /// and its connection settings.
        /// </summary>
        public ObjectSet<tblReportTarget> tblReportTargets
        {
            get
            {
                if ((_tblReportTargets == null))
                {
                    _tblReportTargets = base.CreateObjectSet<tblReportTarget>("tblReportTargets");
                }
                return _tblReportTargets;
            }
        }
        private ObjectSet<tblReportTarget> _tblReportTargets;

        /// <summary>
        /// Adding through tblRoles.AddObject and through AddTotblRoles below has the same effect:
        /// both put the object into this set in the Added state of this context.
        /// </summary>
        public ObjectSet<tblRole> tblRoles
        {
            get
            {
                if ((_tblRoles == null))
                {
                    _tblRoles = base.CreateObjectSet<tblRole>("tblRoles");
                }
                return _tblRoles;
            }
        }
        private ObjectSet<tblRole> _tblRoles;

        /// <summary>
        /// "tblRSInfoes" is the entity set name as the model spells it. Changing the spelling here
        /// without changing the model breaks the lookup on first access.
        /// </summary>
        public ObjectSet<tblRSInfo> tblRSInfoes
        {
            // ObjectSet.CreateObject on this set builds a new tblRSInfo instance without adding
            // it. The instance is tracked only after AddObject or the matching AddTo call; until
            // then SaveChanges ignores it.
            get
            {
                if ((_tblRSInfoes == null))
                {
                    _tblRSInfoes = base.CreateObjectSet<tblRSInfo>("tblRSInfoes");
                }
                return _tblRSInfoes;
            }
        }
        private ObjectSet<tblRSInfo> _tblRSInfoes;

        /// <summary>
        /// Each tracked entity stays in memory with its original values. Reading 10,000 rows
        /// through this set keeps 10,000 state entries alive on this context until it is disposed
        /// or the entities are detached.
        /// </summary>
        public ObjectSet<tblRTRequest> tblRTRequests
        {
            get
            {
                if ((_tblRTRequests == null))
                {
                    _tblRTRequests = base.CreateObjectSet<tblRTRequest>("tblRTRequests");
                }
                return _tblRTRequests;
            }
        }
        private ObjectSet<tblRTRequest> _tblRTRequests;

        /// <summary>
        /// Aggregates such as Sum or Max over a column of this set run in SQL. Over no rows, Max of
        /// a non-nullable column throws, because the database returns NULL and it cannot become a
        /// plain value; casting the column to a nullable type returns null instead.
        /// </summary>
        public ObjectSet<tblRTStat> tblRTStats
        {
            get
            {
                if ((_tblRTStats == null))
                {
                    _tblRTStats = base.CreateObjectSet<tblRTStat>("tblRTStats");
                }
                return _tblRTStats;
            }
        }
        private ObjectSet<tblRTStat> _tblRTStats;

        /// <summary>
        /// Distinct over this set runs as SELECT DISTINCT in the database. Applied to whole
        /// entities it compares every mapped column; applied after a projection it compares only
        /// the projected columns.
        /// </summary>
        public ObjectSet<tblRTStatLookup> tblRTStatLookups
        {
            get
            {
                if ((_tblRTStatLookups == null))
                {
                    _tblRTStatLookups = base.CreateObjectSet<tblRTStatLookup>("tblRTStatLookups");
                }
                return _tblRTStatLookups;
            }
        }
        private ObjectSet<tblRTStatLookup> _tblRTStatLookups;

        /// <summary>
        /// Setting a navigation property of an entity from this set to another tracked entity
        /// records the relationship. SaveChanges writes the link, and the related entity keeps its
        /// own state rather than being inserted again.
        /// </summary>
        public ObjectSet<tblScheduledReport> tblScheduledReports
        {
            get
            {
                if ((_tblScheduledReports == null))
                {
                    _tblScheduledReports = base.CreateObjectSet<tblScheduledReport>("tblScheduledReports");
                }
                return _tblScheduledReports;
            }
        }
        private ObjectSet<tblScheduledReport> _tblScheduledReports;

        /// <summary>
        /// Nothing in this getter makes a lookup-named set read-only. An edited
        /// tblScheduledReportFormatLookup read through it is written back by SaveChanges like an
        /// entity of any other set.
        /// </summary>
        public ObjectSet<tblScheduledReportFormatLookup> tblScheduledReportFormatLookups
        {
            get
            {
                if ((_tblScheduledReportFormatLookups == null))
                {
                    _tblScheduledReportFormatLookups = base.CreateObjectSet<tblScheduledReportFormatLookup>("tblScheduledReportFormatLookups");
                }
                return _tblScheduledReportFormatLookups;
            }
        }
        private ObjectSet<tblScheduledReportFormatLookup> _tblScheduledReportFormatLookups;

        /// <summary>
        /// Take(n) on this set limits rows in SQL, so Take(5) asks the database for at most 5 rows.
        /// Without an OrderBy, which 5 rows come back is not fixed.
        /// </summary>
        public ObjectSet<tblScheduledReportPeriodLookup> tblScheduledReportPeriodLookups
        {
            get
            {
                if ((_tblScheduledReportPeriodLookups == null))
                {
                    _tblScheduledReportPeriodLookups = base.CreateObjectSet<tblScheduledReportPeriodLookup>("tblScheduledReportPeriodLookups");
                }
                return _tblScheduledReportPeriodLookups;
            }
        }
        private ObjectSet<tblScheduledReportPeriodLookup> _tblScheduledReportPeriodLookups;

        /// <summary>
        /// After the first read, each further read of this property is one field load and one null
        /// test, so reading it inside a loop costs next to nothing compared with the queries it
        /// starts.
        /// </summary>
        public ObjectSet<tblScheduledSuccessCodeLookup> tblScheduledSuccessCodeLookups
        {
            get
            {
                if ((_tblScheduledSuccessCodeLookups == null))
                {
                    _tblScheduledSuccessCodeLookups = base.CreateObjectSet<tblScheduledSuccessCodeLookup>("tblScheduledSuccessCodeLookups");
                }
                return _tblScheduledSuccessCodeLookups;
            }
        }
        private ObjectSet<tblScheduledSuccessCodeLookup> _tblScheduledSuccessCodeLookups;

        /// <summary>
        /// Load on a navigation collection of an entity from this set runs one query for that
        /// entity alone. Doing it for 50 entities in a loop runs 50 queries, where one query with
        /// Include would fetch them together.
        /// </summary>
        public ObjectSet<tblScheduledTask> tblScheduledTasks
        {
            get
            {
                if ((_tblScheduledTasks == null))
                {
                    _tblScheduledTasks = base.CreateObjectSet<tblScheduledTask>("tblScheduledTasks");
                }
                return _tblScheduledTasks;
            }
        }
        private ObjectSet<tblScheduledTask> _tblScheduledTasks;

        /// <summary>
        /// Nothing here is cached across contexts. A new CCREntities starts with every set field
        /// null, so the first read of tblScheduledTaskTypeLookups on each new context calls
        /// CreateObjectSet again.
        /// </summary>
        public ObjectSet<tblScheduledTaskTypeLookup> tblScheduledTaskTypeLookups
        {
            get
            {
                if ((_tblScheduledTaskTypeLookups == null))
                {
                    _tblScheduledTaskTypeLookups = base.CreateObjectSet<tblScheduledTaskTypeLookup>("tblScheduledTaskTypeLookups");
                }
                return _tblScheduledTaskTypeLookups;
            }
        }
        private ObjectSet<tblScheduledTaskTypeLookup> _tblScheduledTaskTypeLookups;

        /// <summary>
        /// Two reads of this property on one context return the same ObjectSet instance, so
        /// comparing them by reference gives true; reads on two different contexts give two
        /// instances.
        /// </summary>
        public ObjectSet<tblScheduledTypeLookup> tblScheduledTypeLookups
        {
            get
            {
                if ((_tblScheduledTypeLookups == null))
                {
                    _tblScheduledTypeLookups = base.CreateObjectSet<tblScheduledTypeLookup>("tblScheduledTypeLookups");
                }
                return _tblScheduledTypeLookups;
            }
        }
        private ObjectSet<tblScheduledTypeLookup> _tblScheduledTypeLookups;

        /// <summary>
        /// Count and LongCount on this set run a COUNT in SQL. Count returns an int and LongCount a
        /// long, so rows beyond int.MaxValue, 2,147,483,647, need LongCount.
        /// </summary>
        public ObjectSet<tblSignOn> tblSignOns
        {
            get
            {
                if ((_tblSignOns == null))
                {
                    _tblSignOns = base.CreateObjectSet<tblSignOn>("tblSignOns");
                }
                return _tblSignOns;
            }
        }
        private ObjectSet<tblSignOn> _tblSignOns;

        /// <summary>
        /// Key properties of a tracked entity from this set cannot be changed in memory; EF throws
        /// when the key of an attached entity is assigned. Changing a key means deleting the row
        /// and adding a new one.
        /// </summary>
        public ObjectSet<tblStateLookup> tblStateLookups
        {
            get
            {
                if ((_tblStateLookups == null))
                {
                    _tblStateLookups = base.CreateObjectSet<tblStateLookup>("tblStateLookups");
                }
                return _tblStateLookups;
            }
        }
        private ObjectSet<tblStateLookup> _tblStateLookups;

        /// <summary>
        /// Deleting a tblStatGroup that other rows still reference leaves the outcome to the
        /// relationship rules in the model and the database. If the database refuses, SaveChanges
        /// throws and none of the changes in that save is kept.
        /// </summary>
        public ObjectSet<tblStatGroup> tblStatGroups
        {
            get
            {
                if ((_tblStatGroups == null))
                {
                    _tblStatGroups = base.CreateObjectSet<tblStatGroup>("tblStatGroups");
                }
                return _tblStatGroups;
            }
        }
        private ObjectSet<tblStatGroup> _tblStatGroups;

        /// <summary>
        /// LazyLoadingEnabled is read when a navigation property is accessed, not when the entity
        /// was loaded. Turning it off later on this context stops lazy loads even for entities from
        /// this set already in memory.
        /// </summary>
        public ObjectSet<tblStatGroupLookup> tblStatGroupLookups
        {
            get
            {
                if ((_tblStatGroupLookups == null))
                {
                    _tblStatGroupLookups = base.CreateObjectSet<tblStatGroupLookup>("tblStatGroupLookups");
                }
                return _tblStatGroupLookups;
            }
        }
        private ObjectSet<tblStatGroupLookup> _tblStatGroupLookups;

        /// <summary>
        /// Values compared in a query over this set are sent as SQL parameters, never spliced into
        /// the SQL text, so a string containing quotes is matched as literal text.
        /// </summary>
        public ObjectSet<tblStatParameter> tblStatParameters
        {
            get
            {
                if ((_tblStatParameters == null))
                {
                    _tblStatParameters = base.CreateObjectSet<tblStatParameter>("tblStatParameters");
                }
                return _tblStatParameters;
            }
        }
        private ObjectSet<tblStatParameter> _tblStatParameters;

        /// <summary>
        /// A join between this set and another set of the same context becomes one SQL statement.
        /// Joining with a query from another CCREntities instance throws NotSupportedException,
        /// because the two cannot run as one command.
        /// </summary>
        public ObjectSet<tblStatViewBridge> tblStatViewBridges
        {
            get
            {
                if ((_tblStatViewBridges == null))
                {
                    _tblStatViewBridges = base.CreateObjectSet<tblStatViewBridge>("tblStatViewBridges");
                }
                return _tblStatViewBridges;
            }
        }
        private ObjectSet<tblStatViewBridge> _tblStatViewBridges;

        /// <summary>
        /// Constructing the entity type inside a query, as in Select(x =&gt; new tblSupervisorView
        /// { ... }), is rejected by LINQ to Entities. Select the entity itself or an anonymous
        /// type.
        /// </summary>
        public ObjectSet<tblSupervisorView> tblSupervisorViews
        {
            get
            {
                if ((_tblSupervisorViews == null))
                {
                    _tblSupervisorViews = base.CreateObjectSet<tblSupervisorView>("tblSupervisorViews");
                }
                return _tblSupervisorViews;
            }
        }
        private ObjectSet<tblSupervisorView> _tblSupervisorViews;

        /// <summary>
        /// tblSwitch becomes "tblSwitches" with an es ending, which shows again that the set name
        /// is a literal taken from the model and not a rule applied to the type name.
        /// </summary>
        public ObjectSet<tblSwitch> tblSwitches
        {
            get
            {
                if ((_tblSwitches == null))
                {
                    _tblSwitches = base.CreateObjectSet<tblSwitch>("tblSwitches");
                }
                return _tblSwitches;
            }
        }
        private ObjectSet<tblSwitch> _tblSwitches;

        /// <summary>
        /// A query over this set that is run with ToList inside a loop makes a round trip on every
        /// pass. Building the list once outside the loop leaves one round trip.
        /// </summary>
        public ObjectSet<tblSwitchActivity> tblSwitchActivities
        {
            get
            {
                if ((_tblSwitchActivities == null))
                {
                    _tblSwitchActivities = base.CreateObjectSet<tblSwitchActivity>("tblSwitchActivities");
                }
                return _tblSwitchActivities;
            }
        }
        private ObjectSet<tblSwitchActivity> _tblSwitchActivities;

        /// <summary>
        /// A query with First(p =&gt; ...) goes to the database on every call. GetObjectByKey on
        /// the context looks in the tracked entities first and returns one already loaded without a
        /// round trip.
        /// </summary>
        public ObjectSet<tblSystemParameter> tblSystemParameters
        {
            get
            {
                if ((_tblSystemParameters == null))
                {
                    _tblSystemParameters = base.CreateObjectSet<tblSystemParameter>("tblSystemParameters");
                }
                return _tblSystemParameters;
            }
        }
        private ObjectSet<tblSystemParameter> _tblSystemParameters;

        /// <summary>
        /// TryGetObjectByKey on the context returns false instead of throwing when no row has the
        /// key, which fits optional values looked up from this set.
        /// </summary>
        public ObjectSet<tblSystemSetting> tblSystemSettings
        {
            get
            {
                if ((_tblSystemSettings == null))
                {
                    _tblSystemSettings = base.CreateObjectSet<tblSystemSetting>("tblSystemSettings");
                }
                return _tblSystemSettings;
            }
        }
        private ObjectSet<tblSystemSetting> _tblSystemSettings;

        /// <summary>
        /// Every set property shares this context's connection. Queries on tblTotalTypeLookups and
        /// on other sets run one after another on it, each time opened and closed by the context
        /// unless the caller opened it.
        /// </summary>
        public ObjectSet<tblTotalTypeLookup> tblTotalTypeLookups
        {
            get
            {
                if ((_tblTotalTypeLookups == null))
                {
                    _tblTotalTypeLookups = base.CreateObjectSet<tblTotalTypeLookup>("tblTotalTypeLookups");
                }
                return _tblTotalTypeLookups;
            }
        }
        private ObjectSet<tblTotalTypeLookup> _tblTotalTypeLookups;

        /// <summary>
        /// Opening the connection with Connection.Open on this context keeps it open across several
        /// queries on this and other sets until it is closed or the context is disposed, instead of
        /// one open and close per query.
        /// </summary>
        public ObjectSet<tblTrunkChannel> tblTrunkChannels
        {
            get
            {
                if ((_tblTrunkChannels == null))
                {
                    _tblTrunkChannels = base.CreateObjectSet<tblTrunkChannel>("tblTrunkChannels");
                }
                return _tblTrunkChannels;
            }
        }
        private ObjectSet<tblTrunkChannel> _tblTrunkChannels;

        /// <summary>
        /// SaveChanges starts its own transaction only when none is active. Inside a
        /// TransactionScope it joins the ambient transaction, so the writes commit or roll back
        /// with the scope.
        /// </summary>
        public ObjectSet<tblTrunkGroup> tblTrunkGroups
        {
            get
            {
                if ((_tblTrunkGroups == null))
                {
                    _tblTrunkGroups = base.CreateObjectSet<tblTrunkGroup>("tblTrunkGroups");
                }
                return _tblTrunkGroups;
            }
        }
        private ObjectSet<tblTrunkGroup> _tblTrunkGroups;

        /// <summary>
        /// For a property that is nullable in the model, a Where comparing it to a value follows
        /// SQL rules, so rows where the column is NULL are not matched by an equality test against
        /// a non-null value.
        /// </summary>
        public ObjectSet<tblTrunkGroupBusyTime> tblTrunkGroupBusyTimes
        {
            get
            {
                if ((_tblTrunkGroupBusyTimes == null))
                {
                    _tblTrunkGroupBusyTimes = base.CreateObjectSet<tblTrunkGroupBusyTime>("tblTrunkGroupBusyTimes");
                }
                return _tblTrunkGroupBusyTimes;
            }
        }
        private ObjectSet<tblTrunkGroupBusyTime> _tblTrunkGroupBusyTimes;

        /// <summary>
        /// ObjectStateManager.GetObjectStateEntries(EntityState.Modified) lists edited entities of
        /// this and every other set of the context, which shows what SaveChanges is about to write.
        /// </summary>
        public ObjectSet<tblTrunkSupervisorBridge> tblTrunkSupervisorBridges
        {
            get
            {
                if ((_tblTrunkSupervisorBridges == null))
                {
                    _tblTrunkSupervisorBridges = base.CreateObjectSet<tblTrunkSupervisorBridge>("tblTrunkSupervisorBridges");
                }
                return _tblTrunkSupervisorBridges;
            }
        }
        private ObjectSet<tblTrunkSupervisorBridge> _tblTrunkSupervisorBridges;

        /// <summary>
        /// SaveChanges writes the pending changes of all sets of this context, not only this one.
        /// There is no save for a single set, so an edit to a tblUser is saved together with every
        /// other pending change.
        /// </summary>
        public ObjectSet<tblUser> tblUsers
        {
            get
            {
                if ((_tblUsers == null))
                {
                    _tblUsers = base.CreateObjectSet<tblUser>("tblUsers");
                }
                return _tblUsers;
            }
        }
        private ObjectSet<tblUser> _tblUsers;

        /// <summary>
        /// Reading the newest row needs an explicit OrderByDescending before First. Rows have no
        /// fixed order, so First alone returns whichever row the database gives first.
        /// </summary>
        public ObjectSet<tblVersion> tblVersions
        {
            get
            {
                if ((_tblVersions == null))
                {
                    _tblVersions = base.CreateObjectSet<tblVersion>("tblVersions");
                }
                return _tblVersions;
            }
        }
        private ObjectSet<tblVersion> _tblVersions;

        /// <summary>
        /// The EntitySet property of this ObjectSet exposes the model metadata for this name, such
        /// as the element type and the container, without running a query.
        /// </summary>
        public ObjectSet<tblViewComponentLookup> tblViewComponentLookups
        {
            get
            {
                if ((_tblViewComponentLookups == null))
                {
                    _tblViewComponentLookups = base.CreateObjectSet<tblViewComponentLookup>("tblViewComponentLookups");
                }
                return _tblViewComponentLookups;
            }
        }
        private ObjectSet<tblViewComponentLookup> _tblViewComponentLookups;

        /// <summary>
        /// SaveChanges checks concurrency only for properties the model marks with a concurrency
        /// mode. Without one, two contexts that edit the same tblViewSetting row both succeed and
        /// the later save wins.
        /// </summary>
        public ObjectSet<tblViewSetting> tblViewSettings
        {
            get
            {
                if ((_tblViewSettings == null))
                {
                    _tblViewSettings = base.CreateObjectSet<tblViewSetting>("tblViewSettings");
                }
                return _tblViewSettings;
            }
        }
        private ObjectSet<tblViewSetting> _tblViewSettings;

        /// <summary>
        /// An OptimisticConcurrencyException from SaveChanges means a checked row changed or
        /// vanished since it was read. The entity stays Modified, so Refresh followed by another
        /// SaveChanges can retry the save.
        /// </summary>
        public ObjectSet<tblViewSettingsHGStateThreshold> tblViewSettingsHGStateThresholds
        {
            get
            {
                if ((_tblViewSettingsHGStateThresholds == null))
                {
                    _tblViewSettingsHGStateThresholds = base.CreateObjectSet<tblViewSettingsHGStateThreshold>("tblViewSettingsHGStateThresholds");
                }
                return _tblViewSettingsHGStateThresholds;
            }
        }
        private ObjectSet<tblViewSettingsHGStateThreshold> _tblViewSettingsHGStateThresholds;

        /// <summary>
        /// With lazy loading on, a reference navigation of an entity from this set is filled on
        /// first read. If no related row exists, the property stays null rather than throwing.
        /// </summary>
        public ObjectSet<tblViewSettingsStateThreshold> tblViewSettingsStateThresholds
        {
            get
            {
                if ((_tblViewSettingsStateThresholds == null))
                {
                    _tblViewSettingsStateThresholds = base.CreateObjectSet<tblViewSettingsStateThreshold>("tblViewSettingsStateThresholds");
                }
                return _tblViewSettingsStateThresholds;
            }
        }
        private ObjectSet<tblViewSettingsStateThreshold> _tblViewSettingsStateThresholds;

        /// <summary>
        /// A collection navigation of an entity from this set lazy-loads the whole collection on
        /// first access, so reading the collection's Count fetches every related row, not just a
        /// number.
        /// </summary>
        public ObjectSet<tblVoicemailChannel> tblVoicemailChannels
        {
            get
            {
                if ((_tblVoicemailChannels == null))
                {
                    _tblVoicemailChannels = base.CreateObjectSet<tblVoicemailChannel>("tblVoicemailChannels");
                }
                return _tblVoicemailChannels;
            }
        }
        private ObjectSet<tblVoicemailChannel> _tblVoicemailChannels;

        /// <summary>
        /// ExecuteStoreQuery on the context runs raw SQL over the same connection when a query over
        /// this set cannot express something. Its results bypass this set's caching, and for
        /// non-entity result types nothing is tracked.
        /// </summary>
        public ObjectSet<tblVoicemailGroup> tblVoicemailGroups
        {
            get
            {
                if ((_tblVoicemailGroups == null))
                {
                    _tblVoicemailGroups = base.CreateObjectSet<tblVoicemailGroup>("tblVoicemailGroups");
                }
                return _tblVoicemailGroups;
            }
        }
        private ObjectSet<tblVoicemailGroup> _tblVoicemailGroups;

        /// <summary>
        /// Entities of this set loaded with NoTracking cannot be passed to DeleteObject as they
        /// are. They must be attached first, because DeleteObject works only on objects this
        /// context tracks.
        /// </summary>
        public ObjectSet<tblVoicemailSelection> tblVoicemailSelections
        {
            get
            {
                if ((_tblVoicemailSelections == null))
                {
                    _tblVoicemailSelections = base.CreateObjectSet<tblVoicemailSelection>("tblVoicemailSelections");
                }
                return _tblVoicemailSelections;
            }
        }
        private ObjectSet<tblVoicemailSelection> _tblVoicemailSelections;

        /// <summary>
        /// No length or format check is applied to properties of entities in this set here. The
        /// database decides at SaveChanges whether an over-long string is accepted or rejected.
        /// </summary>
        public ObjectSet<tblWallboardDefinition> tblWallboardDefinitions
        {
            get
            {
                if ((_tblWallboardDefinitions == null))
                {
                    _tblWallboardDefinitions = base.CreateObjectSet<tblWallboardDefinition>("tblWallboardDefinitions");
                }
                return _tblWallboardDefinitions;
            }
        }
        private ObjectSet<tblWallboardDefinition> _tblWallboardDefinitions;

        /// <summary>
        /// Two contexts that read the same row of this set each hold their own copy. Nothing in
        /// this class coordinates them, so any exclusion between processes has to come from the
        /// database.
        /// </summary>
        public ObjectSet<tblWallboardLock> tblWallboardLocks
        {
            get
            {
                if ((_tblWallboardLocks == null))
                {
                    _tblWallboardLocks = base.CreateObjectSet<tblWallboardLock>("tblWallboardLocks");
                }
                return _tblWallboardLocks;
            }
        }
        private ObjectSet<tblWallboardLock> _tblWallboardLocks;

        /// <summary>
        /// Paging through this set with OrderBy, then Skip(page * size) and Take(size), runs one
        /// query per page. With size 50, page 2 skips 100 rows and returns rows 101 to 150.
        /// </summary>
        public ObjectSet<tblWallboardMessage> tblWallboardMessages
        {
            get
            {
                if ((_tblWallboardMessages == null))
                {
                    _tblWallboardMessages = base.CreateObjectSet<tblWallboardMessage>("tblWallboardMessages");
                }
                return _tblWallboardMessages;
            }
        }
        private ObjectSet<tblWallboardMessage> _tblWallboardMessages;

        /// <summary>
        /// Same lazy, per-context caching as the table-backed sets above. The string must match
        /// this set's name in the model.
        /// </summary>
        public ObjectSet<vwCustomReportingAgent> vwCustomReportingAgents
        {
            // Whether rows of this set can be edited and saved depends on how the model maps
            // vwCustomReportingAgent, not on this getter, which only builds a query root.
            get
            {
                if ((_vwCustomReportingAgents == null))
                {
                    _vwCustomReportingAgents = base.CreateObjectSet<vwCustomReportingAgent>("vwCustomReportingAgents");
                }
                return _vwCustomReportingAgents;
            }
        }
        private ObjectSet<vwCustomReportingAgent> _vwCustomReportingAgents;

        /// <summary>
        /// A DateTime used in a Where over this set is sent as a parameter as it is. No time zone
        /// conversion happens on the way, so the caller's value must already be in the zone the
        /// data uses.
        /// </summary>
        public ObjectSet<vwCustomReportingAlarm> vwCustomReportingAlarms
        {
            get
            {
                if ((_vwCustomReportingAlarms == null))
                {
                    _vwCustomReportingAlarms = base.CreateObjectSet<vwCustomReportingAlarm>("vwCustomReportingAlarms");
                }
                return _vwCustomReportingAlarms;
            }
        }
        private ObjectSet<vwCustomReportingAlarm> _vwCustomReportingAlarms;

        /// <summary>
        /// Entities returned by spCustomReportingCalls below are of this same type and are tracked
        /// in this set. A query over vwCustomReportingCalls after that call returns the same
        /// instances for matching keys.
        /// </summary>
        public ObjectSet<vwCustomReportingCall> vwCustomReportingCalls
        {
            get
            {
                if ((_vwCustomReportingCalls == null))
                {
                    _vwCustomReportingCalls = base.CreateObjectSet<vwCustomReportingCall>("vwCustomReportingCalls");
                }
                return _vwCustomReportingCalls;
            }
        }
        private ObjectSet<vwCustomReportingCall> _vwCustomReportingCalls;

        /// <summary>
        /// vwCustomReportingCallsMain is a separate element type from vwCustomReportingCall. An
        /// object of one cannot be added to the set of the other, because each set name resolves to
        /// exactly one element type.
        /// </summary>
        public ObjectSet<vwCustomReportingCallsMain> vwCustomReportingCallsMains
        {
            get
            {
                if ((_vwCustomReportingCallsMains == null))
                {
                    _vwCustomReportingCallsMains = base.CreateObjectSet<vwCustomReportingCallsMain>("vwCustomReportingCallsMains");
                }
                return _vwCustomReportingCallsMains;
            }
        }
        private ObjectSet<vwCustomReportingCallsMain> _vwCustomReportingCallsMains;

        /// <summary>
        /// spCustomReportingNewCalls below materializes into this set, so with the default merge
        /// option it and a query over vwCustomReportingCallsNews share tracked instances for equal
        /// keys.
        /// </summary>
        public ObjectSet<vwCustomReportingCallsNew> vwCustomReportingCallsNews
        {
            get
            {
                if ((_vwCustomReportingCallsNews == null))
                {
                    _vwCustomReportingCallsNews = base.CreateObjectSet<vwCustomReportingCallsNew>("vwCustomReportingCallsNews");
                }
                return _vwCustomReportingCallsNews;
            }
        }
        private ObjectSet<vwCustomReportingCallsNew> _vwCustomReportingCallsNews;

        /// <summary>
        /// A Select of a few properties of this set fetches only those columns, while materializing
        /// whole entities fetches every mapped column and tracks each entity.
        /// </summary>
        public ObjectSet<vwCustomReportingCallsNewMain> vwCustomReportingCallsNewMains
        {
            get
            {
                if ((_vwCustomReportingCallsNewMains == null))
                {
                    _vwCustomReportingCallsNewMains = base.CreateObjectSet<vwCustomReportingCallsNewMain>("vwCustomReportingCallsNewMains");
                }
                return _vwCustomReportingCallsNewMains;
            }
        }
        private ObjectSet<vwCustomReportingCallsNewMain> _vwCustomReportingCallsNewMains;

        /// <summary>
        /// ToList inside the context's using block keeps the results readable after disposal,
        /// because the list holds materialized objects. Lazy loading on those objects no longer
        /// works once the context is gone.
        /// </summary>
        public ObjectSet<vwCustomReportingCallState> vwCustomReportingCallStates
        {
            get
            {
                if ((_vwCustomReportingCallStates == null))
                {
                    _vwCustomReportingCallStates = base.CreateObjectSet<vwCustomReportingCallState>("vwCustomReportingCallStates");
                }
                return _vwCustomReportingCallStates;
            }
        }
        private ObjectSet<vwCustomReportingCallState> _vwCustomReportingCallStates;

        /// <summary>
        /// Queries from this set use the context's CommandTimeout when it is set; with
        /// CommandTimeout null the provider's default applies.
        /// </summary>
        public ObjectSet<vwCustomReportingMessage> vwCustomReportingMessages
        {
            get
            {
                if ((_vwCustomReportingMessages == null))
                {
                    _vwCustomReportingMessages = base.CreateObjectSet<vwCustomReportingMessage>("vwCustomReportingMessages");
                }
                return _vwCustomReportingMessages;
            }
        }
        private ObjectSet<vwCustomReportingMessage> _vwCustomReportingMessages;

        /// <summary>
        /// Concat or Union of a query over this set with another query of the same element type
        /// from this context becomes one SQL statement; nothing is merged in memory.
        /// </summary>
        public ObjectSet<vwCustomReportingQueue> vwCustomReportingQueues
        {
            get
            {
                if ((_vwCustomReportingQueues == null))
                {
                    _vwCustomReportingQueues = base.CreateObjectSet<vwCustomReportingQueue>("vwCustomReportingQueues");
                }
                return _vwCustomReportingQueues;
            }
        }
        private ObjectSet<vwCustomReportingQueue> _vwCustomReportingQueues;
    
        /// <summary>
        /// GroupBy on a key followed by a Select of the key and g.Count() runs as one GROUP BY
        /// query over this set and returns untracked objects, one per group.
        /// </summary>
        public ObjectSet<vwCustomReportingState> vwCustomReportingStates
        {
            get
            {
                if ((_vwCustomReportingStates == null))
                {
                    _vwCustomReportingStates = base.CreateObjectSet<vwCustomReportingState>("vwCustomReportingStates");
                }
                return _vwCustomReportingStates;
            }
        }
        private ObjectSet<vwCustomReportingState> _vwCustomReportingStates;
    
        /// <summary>
        /// Each context sees the data as of its own queries. Rows of this set read on one context
        /// and read again later on another may differ if the data changed in between.
        /// </summary>
        public ObjectSet<vwCustomReportingSystemDowntime> vwCustomReportingSystemDowntimes
        {
            get
            {
                if ((_vwCustomReportingSystemDowntimes == null))
                {
                    _vwCustomReportingSystemDowntimes = base.CreateObjectSet<vwCustomReportingSystemDowntime>("vwCustomReportingSystemDowntimes");
                }
                return _vwCustomReportingSystemDowntimes;
            }
        }
        private ObjectSet<vwCustomReportingSystemDowntime> _vwCustomReportingSystemDowntimes;

        /// <summary>
        /// The path string given to Include on a query over this set is checked when the query
        /// runs. A misspelt path throws at enumeration, not when Include is called.
        /// </summary>
        public ObjectSet<vwCustomReportingVoicemailTag> vwCustomReportingVoicemailTags
        {
            get
            {
                if ((_vwCustomReportingVoicemailTags == null))
                {
                    _vwCustomReportingVoicemailTags = base.CreateObjectSet<vwCustomReportingVoicemailTag>("vwCustomReportingVoicemailTags");
                }
                return _vwCustomReportingVoicemailTags;
            }
        }
        private ObjectSet<vwCustomReportingVoicemailTag> _vwCustomReportingVoicemailTags;

        /// <summary>
        /// A query over this set used inside another query of this context is not run separately;
        /// EF folds it into the SQL of the outer query.
        /// </summary>
        public ObjectSet<vwCustomReportingVoicemailTagsMain> vwCustomReportingVoicemailTagsMains
        {
            get
            {
                if ((_vwCustomReportingVoicemailTagsMains == null))
                {
                    _vwCustomReportingVoicemailTagsMains = base.CreateObjectSet<vwCustomReportingVoicemailTagsMain>("vwCustomReportingVoicemailTagsMains");
                }
                return _vwCustomReportingVoicemailTagsMains;
            }
        }
        private ObjectSet<vwCustomReportingVoicemailTagsMain> _vwCustomReportingVoicemailTagsMains;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblActivityLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblActivityLookups(tblActivityLookup tblActivityLookup)
        {
            // AddObject puts the entity into the Added state in this context only; nothing reaches
            // the database until SaveChanges. The set name string must match the model, as in the
            // property getters. An object already attached to another context cannot be added
            // here.
            base.AddObject("tblActivityLookups", tblActivityLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblAgentActivities EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblAgentActivities(tblAgentActivity tblAgentActivity)
        {
            // AddObject also adds any related objects reachable through navigation properties of
            // tblAgentActivity that the context does not track yet, so one call can put a whole
            // graph into the Added state.
            base.AddObject("tblAgentActivities", tblAgentActivity);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblAgentHGBridges EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblAgentHGBridges(tblAgentHGBridge tblAgentHGBridge)
        {
            // Until SaveChanges the object has a temporary EntityKey. After a successful save the
            // key becomes permanent, and any store-generated values, such as an identity key, are
            // copied back into the object.
            base.AddObject("tblAgentHGBridges", tblAgentHGBridge);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblAlarms EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblAlarms(tblAlarm tblAlarm)
        {
            // SaveChanges runs all pending inserts in one transaction. If the insert of one
            // tblAlarm fails, SaveChanges throws and none of the changes in that save is
            // committed.
            base.AddObject("tblAlarms", tblAlarm);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblAlarmDetails EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblAlarmDetails(tblAlarmDetail tblAlarmDetail)
        {
            // Inserts are ordered by the relationships in the model, not by the order of AddTo
            // calls, so a tblAlarmDetail added before its related parent can still be inserted
            // after it.
            base.AddObject("tblAlarmDetails", tblAlarmDetail);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblAlarmStatusLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblAlarmStatusLookups(tblAlarmStatusLookup tblAlarmStatusLookup)
        {
            // After a failed SaveChanges the object stays Added. Calling SaveChanges again retries
            // the same insert unless the object is corrected, detached or deleted first.
            base.AddObject("tblAlarmStatusLookups", tblAlarmStatusLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblAlarmTypeLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblAlarmTypeLookups(tblAlarmTypeLookup tblAlarmTypeLookup)
        {
            // Detach on the object before SaveChanges cancels the add: it leaves the Added state
            // and no INSERT is sent for it.
            base.AddObject("tblAlarmTypeLookups", tblAlarmTypeLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblAlarmViewerTypeLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblAlarmViewerTypeLookups(tblAlarmViewerTypeLookup tblAlarmViewerTypeLookup)
        {
            // If the context is disposed without SaveChanges, the added object is simply dropped;
            // nothing was written, because AddObject itself sends nothing to the database.
            base.AddObject("tblAlarmViewerTypeLookups", tblAlarmViewerTypeLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblCallbacks EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblCallbacks(tblCallback tblCallback)
        {
            // Same effect as tblCallbacks.AddObject(entity). Both paths go through the same set
            // name and leave the object Added in this context.
            base.AddObject("tblCallbacks", tblCallback);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblCallEnds EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblCallEnds(tblCallEnd tblCallEnd)
        {
            // A null argument reaches AddObject, which rejects it with an ArgumentNullException
            // before anything is tracked.
            base.AddObject("tblCallEnds", tblCallEnd);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblCallLists EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblCallLists(tblCallList tblCallList)
        {
            // A duplicate of a key that already exists in the table is not detected here. The
            // object is accepted with a temporary key, and the database rejects the insert at
            // SaveChanges.
            base.AddObject("tblCallLists", tblCallList);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblCategoryLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblCategoryLookups(tblCategoryLookup tblCategoryLookup)
        {
            // ObjectStateManager.GetObjectStateEntries(EntityState.Added) lists this object after
            // the call, which is how to see what SaveChanges will insert.
            base.AddObject("tblCategoryLookups", tblCategoryLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblConferences EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblConferences(tblConference tblConference)
        {
            // A query over tblConferences right after this call does not return the new object,
            // because queries read the database and the row does not exist there until
            // SaveChanges.
            base.AddObject("tblConferences", tblConference);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblDashboardGoals EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblDashboardGoals(tblDashboardGoal tblDashboardGoal)
        {
            // AcceptAllChanges marks Added objects as Unchanged without inserting them. Calling it
            // instead of SaveChanges after this add leaves the row missing while the context
            // believes it exists.
            base.AddObject("tblDashboardGoals", tblDashboardGoal);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblDashboardPanes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblDashboardPanes(tblDashboardPane tblDashboardPane)
        {
            // Related entities that this context already tracks keep their own state when a new
            // tblDashboardPane pointing at them is added; only the new object and untracked
            // related objects become Added.
            base.AddObject("tblDashboardPanes", tblDashboardPane);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblDashboardPaneLocationLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblDashboardPaneLocationLookups(tblDashboardPaneLocationLookup tblDashboardPaneLocationLookup)
        {
            // DeleteObject on an object that is still Added removes it from the context instead of
            // marking a delete, so no statement is sent for it.
            base.AddObject("tblDashboardPaneLocationLookups", tblDashboardPaneLocationLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblDashboardPaneTypeLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblDashboardPaneTypeLookups(tblDashboardPaneTypeLookup tblDashboardPaneTypeLookup)
        {
            // If the model marks the key as store-generated, a key value set in C# before this
            // call is not inserted; the database assigns its own value and SaveChanges copies it
            // back.
            base.AddObject("tblDashboardPaneTypeLookups", tblDashboardPaneTypeLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblDatabaseMonitorAlarms EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblDatabaseMonitorAlarms(tblDatabaseMonitorAlarm tblDatabaseMonitorAlarm)
        {
            // Adding an object that came from a NoTracking query, or was built from an existing
            // row, makes SaveChanges try to insert a new row. To update an existing row, Attach it
            // instead of calling this method.
            base.AddObject("tblDatabaseMonitorAlarms", tblDatabaseMonitorAlarm);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblExtensions EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblExtensions(tblExtension tblExtension)
        {
            // SaveChanges returns how many objects it wrote. Adding 3 tblExtension objects and
            // saving with no other pending changes returns 3.
            base.AddObject("tblExtensions", tblExtension);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblExtensionHGBridges EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblExtensionHGBridges(tblExtensionHGBridge tblExtensionHGBridge)
        {
            // Adding 1,000 objects and calling SaveChanges once sends 1,000 separate INSERT
            // statements in one transaction; this method does no batching of its own.
            base.AddObject("tblExtensionHGBridges", tblExtensionHGBridge);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblHGStateLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblHGStateLookups(tblHGStateLookup tblHGStateLookup)
        {
            // The parameter type fixes the entity type at compile time, and the string fixes the
            // set at run time. The two must agree in the model, or AddObject throws.
            base.AddObject("tblHGStateLookups", tblHGStateLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblHGSupervisorBridges EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblHGSupervisorBridges(tblHGSupervisorBridge tblHGSupervisorBridge)
        {
            // An object that is detached, for example one created in another context that has
            // since detached it, can be added here; it then belongs to this context alone.
            base.AddObject("tblHGSupervisorBridges", tblHGSupervisorBridge);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblHGViewBridges EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblHGViewBridges(tblHGViewBridge tblHGViewBridge)
        {
            // ObjectSet.CreateObject followed by this call is an alternative to new; both produce
            // an object that this context tracks as Added after the call.
            base.AddObject("tblHGViewBridges", tblHGViewBridge);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblHuntGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblHuntGroups(tblHuntGroup tblHuntGroup)
        {
            // After SaveChanges succeeds the object becomes Unchanged. Later property edits on it
            // are tracked as updates, not as a second insert.
            base.AddObject("tblHuntGroups", tblHuntGroup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblIncomingCallRoutes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblIncomingCallRoutes(tblIncomingCallRoute tblIncomingCallRoute)
        {
            // Properties left at their C# defaults, such as 0, false or null, are inserted with
            // those values unless the model marks them store-generated.
            base.AddObject("tblIncomingCallRoutes", tblIncomingCallRoute);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblLastStatResets EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblLastStatResets(tblLastStatReset tblLastStatReset)
        {
            // A new tblLastStatReset linked to a new parent in the same graph gets the parent's
            // key when SaveChanges inserts the parent first, so neither key has to be known before
            // the save.
            base.AddObject("tblLastStatResets", tblLastStatReset);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblLastStatResetTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblLastStatResetTypes(tblLastStatResetType tblLastStatResetType)
        {
            // Calling this method does not validate the object's values. Required columns left
            // null are reported by the database at SaveChanges, not here.
            base.AddObject("tblLastStatResetTypes", tblLastStatResetType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblLatestReports EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblLatestReports(tblLatestReport tblLatestReport)
        {
            // The SavingChanges event of the context fires before the insert for this object is
            // sent, which is the last point where its values can still be adjusted.
            base.AddObject("tblLatestReports", tblLatestReport);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblLicenseInfoes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblLicenseInfoes(tblLicenseInfo tblLicenseInfo)
        {
            // The set name must be the model's spelling, "tblLicenseInfoes", the same literal the
            // tblLicenseInfoes property uses; a different spelling here fails on the call, not at
            // compile time.
            base.AddObject("tblLicenseInfoes", tblLicenseInfo);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblReportFilters EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblReportFilters(tblReportFilter tblReportFilter)
        {
            // Refresh on an Added object has nothing to read, since no row exists yet; the object
            // is updated from the database only after SaveChanges has inserted it.
            base.AddObject("tblReportFilters", tblReportFilter);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblReportGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblReportGroups(tblReportGroup tblReportGroup)
        {
            // The object is added to this context only. Another CCREntities instance neither sees
            // nor saves it, even if it uses the same connection string.
            base.AddObject("tblReportGroups", tblReportGroup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblReportParameters EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblReportParameters(tblReportParameter tblReportParameter)
        {
            // A tblReportParameter that references a tblReport already tracked as Unchanged is
            // inserted with that link, while the tblReport itself is neither inserted nor updated.
            base.AddObject("tblReportParameters", tblReportParameter);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblReportParametersScheduleLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblReportParametersScheduleLookups(tblReportParametersScheduleLookup tblReportParametersScheduleLookup)
        {
            // Adding an object whose navigation collection holds several new related objects adds
            // each of them too, and SaveChanges inserts the whole group in one transaction.
            base.AddObject("tblReportParametersScheduleLookups", tblReportParametersScheduleLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblReports EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblReports(tblReport tblReport)
        {
            // Between this call and SaveChanges the object's key is temporary. A tblReport with a
            // database-generated key still holds its default value until the save completes.
            base.AddObject("tblReports", tblReport);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblReportTargets EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblReportTargets(tblReportTarget tblReportTarget)
        {
            // An exception from SaveChanges leaves this object Added and its key temporary, so
            // code that read the key after a failed save still sees a value that is not in the
            // database.
            base.AddObject("tblReportTargets", tblReportTarget);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblRoles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblRoles(tblRole tblRole)
        {
            // Calling this method and then changing the object's properties before SaveChanges is
            // fine: the INSERT uses the values as they are at SaveChanges, not at this call.
            base.AddObject("tblRoles", tblRole);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblRSInfoes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblRSInfoes(tblRSInfo tblRSInfo)
        {
            // The set name "tblRSInfoes" must match the tblRSInfoes property's literal; both
            // resolve to the same model set and give the same result.
            base.AddObject("tblRSInfoes", tblRSInfo);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblRTRequests EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblRTRequests(tblRTRequest tblRTRequest)
        {
            // SaveChanges with several pending adds and edits writes them in one call; there is no
            // separate save for this set alone.
            base.AddObject("tblRTRequests", tblRTRequest);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblRTStats EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblRTStats(tblRTStat tblRTStat)
        {
            // A tblRTStat added here and deleted with DeleteObject before the save leaves the
            // context and sends nothing to the database.
            base.AddObject("tblRTStats", tblRTStat);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblRTStatLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblRTStatLookups(tblRTStatLookup tblRTStatLookup)
        {
            // Objects added here and objects loaded from the database can be linked by navigation
            // properties before the save; SaveChanges writes the new rows with their links to the
            // existing ones.
            base.AddObject("tblRTStatLookups", tblRTStatLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblScheduledReports EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblScheduledReports(tblScheduledReport tblScheduledReport)
        {
            // The object's EntityState is Added straight after this call and becomes Unchanged
            // only after a successful SaveChanges or AcceptAllChanges.
            base.AddObject("tblScheduledReports", tblScheduledReport);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblScheduledReportFormatLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblScheduledReportFormatLookups(tblScheduledReportFormatLookup tblScheduledReportFormatLookup)
        {
            // This method returns nothing and reports nothing; whether the row really reached the
            // database is known only from SaveChanges succeeding.
            base.AddObject("tblScheduledReportFormatLookups", tblScheduledReportFormatLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblScheduledReportPeriodLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblScheduledReportPeriodLookups(tblScheduledReportPeriodLookup tblScheduledReportPeriodLookup)
        {
            // A second context that queries for this row before this context saves it finds
            // nothing, because the insert has not happened yet.
            base.AddObject("tblScheduledReportPeriodLookups", tblScheduledReportPeriodLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblScheduledSuccessCodeLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblScheduledSuccessCodeLookups(tblScheduledSuccessCodeLookup tblScheduledSuccessCodeLookup)
        {
            // An UpdateException from SaveChanges carries the state entries that failed, so the
            // failing tblScheduledSuccessCodeLookup can be found among the pending adds.
            base.AddObject("tblScheduledSuccessCodeLookups", tblScheduledSuccessCodeLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblScheduledTasks EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblScheduledTasks(tblScheduledTask tblScheduledTask)
        {
            // Many adds before one SaveChanges keep every new object tracked until the context is
            // disposed, so memory grows with the number added on a long-lived context.
            base.AddObject("tblScheduledTasks", tblScheduledTask);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblScheduledTaskTypeLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblScheduledTaskTypeLookups(tblScheduledTaskTypeLookup tblScheduledTaskTypeLookup)
        {
            // The insert for this object is built from the model's mapping of the set. The C#
            // object carries no SQL, so column names and order come from the model.
            base.AddObject("tblScheduledTaskTypeLookups", tblScheduledTaskTypeLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblScheduledTypeLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblScheduledTypeLookups(tblScheduledTypeLookup tblScheduledTypeLookup)
        {
            // Adding the object sets up change tracking on it for this context. From now on, edits
            // and relationship changes to it are recorded here.
            base.AddObject("tblScheduledTypeLookups", tblScheduledTypeLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblSignOns EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblSignOns(tblSignOn tblSignOn)
        {
            // A new tblSignOn may reference existing rows by foreign key values alone if the model
            // exposes foreign key properties; the related entities then do not need to be loaded.
            base.AddObject("tblSignOns", tblSignOn);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblStateLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblStateLookups(tblStateLookup tblStateLookup)
        {
            // Detaching the object after a successful SaveChanges leaves the inserted row in the
            // database; detaching only stops tracking and never deletes.
            base.AddObject("tblStateLookups", tblStateLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblStatGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblStatGroups(tblStatGroup tblStatGroup)
        {
            // Adding an object that is already tracked as Unchanged by this context cannot turn it
            // into a new row. An existing row needs DeleteObject and a fresh object to be
            // replaced.
            base.AddObject("tblStatGroups", tblStatGroup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblStatGroupLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblStatGroupLookups(tblStatGroupLookup tblStatGroupLookup)
        {
            // Store-generated columns other than the key, if the model marks them so, are read
            // back after the insert, so the object shows the database's values once SaveChanges
            // returns.
            base.AddObject("tblStatGroupLookups", tblStatGroupLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblStatParameters EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblStatParameters(tblStatParameter tblStatParameter)
        {
            // Several new tblStatParameter objects with the same temporary default key are
            // accepted, because each receives its own temporary EntityKey until the save.
            base.AddObject("tblStatParameters", tblStatParameter);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblStatViewBridges EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblStatViewBridges(tblStatViewBridge tblStatViewBridge)
        {
            // Rows of a link set like this one are inserted after both sides they point to, when
            // those are new too, because SaveChanges orders inserts by relationship.
            base.AddObject("tblStatViewBridges", tblStatViewBridge);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblSupervisorViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblSupervisorViews(tblSupervisorView tblSupervisorView)
        {
            // A tblSupervisorView added here gets no default values from this code; any defaults
            // must be set on the object before SaveChanges or come from the database.
            base.AddObject("tblSupervisorViews", tblSupervisorView);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblSwitches EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblSwitches(tblSwitch tblSwitch)
        {
            // If another process inserts a row with the same key first, this object's insert fails
            // at SaveChanges, and every other change in that save is rolled back with it.
            base.AddObject("tblSwitches", tblSwitch);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblSwitchActivities EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblSwitchActivities(tblSwitchActivity tblSwitchActivity)
        {
            // The objects added here are written in an order that respects relationships, but
            // there is no guarantee about order among unrelated new objects.
            base.AddObject("tblSwitchActivities", tblSwitchActivity);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblSystemParameters EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblSystemParameters(tblSystemParameter tblSystemParameter)
        {
            // A tblSystemParameter added and then edited is still a single INSERT at SaveChanges;
            // its edits are folded into the inserted values, not sent as an UPDATE.
            base.AddObject("tblSystemParameters", tblSystemParameter);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblSystemSettings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblSystemSettings(tblSystemSetting tblSystemSetting)
        {
            // The call leaves other pending changes untouched; adding a tblSystemSetting does not
            // save or discard earlier edits on this context.
            base.AddObject("tblSystemSettings", tblSystemSetting);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblTotalTypeLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblTotalTypeLookups(tblTotalTypeLookup tblTotalTypeLookup)
        {
            // If SaveChanges is called inside a TransactionScope, this insert commits only when
            // the scope completes; if the scope is disposed without completing, the insert is
            // rolled back.
            base.AddObject("tblTotalTypeLookups", tblTotalTypeLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblTrunkChannels EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblTrunkChannels(tblTrunkChannel tblTrunkChannel)
        {
            // The context holds a strong reference to the added object, so it stays in memory
            // until the context is disposed or the object is detached, even if the caller drops
            // its own reference.
            base.AddObject("tblTrunkChannels", tblTrunkChannel);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblTrunkGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblTrunkGroups(tblTrunkGroup tblTrunkGroup)
        {
            // Adding a new tblTrunkGroup with new tblTrunkChannel objects in its navigation
            // collection adds the channels as well, so one AddTo call here can lead to several
            // INSERTs.
            base.AddObject("tblTrunkGroups", tblTrunkGroup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblTrunkGroupBusyTimes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblTrunkGroupBusyTimes(tblTrunkGroupBusyTime tblTrunkGroupBusyTime)
        {
            // Temporary keys are not the values the database assigns. Code that stores the key
            // elsewhere must read it again after SaveChanges.
            base.AddObject("tblTrunkGroupBusyTimes", tblTrunkGroupBusyTime);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblTrunkSupervisorBridges EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblTrunkSupervisorBridges(tblTrunkSupervisorBridge tblTrunkSupervisorBridge)
        {
            // A row for this link set is written only if both rows it points to exist by the time
            // its INSERT runs, either already in the table or inserted earlier in the same save.
            base.AddObject("tblTrunkSupervisorBridges", tblTrunkSupervisorBridge);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblUsers(tblUser tblUser)
        {
            // A tblUser added here is visible to GetObjectStateEntries but not to queries or
            // GetObjectByKey with its final key until SaveChanges has run.
            base.AddObject("tblUsers", tblUser);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblVersions EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblVersions(tblVersion tblVersion)
        {
            // Calling this method twice with two different new objects queues two inserts; the two
            // objects are not merged even if their property values are equal.
            base.AddObject("tblVersions", tblVersion);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblViewComponentLookups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblViewComponentLookups(tblViewComponentLookup tblViewComponentLookup)
        {
            // An exception raised by AddObject, such as one for a null argument, leaves the
            // context as it was; nothing from the failed call remains tracked.
            base.AddObject("tblViewComponentLookups", tblViewComponentLookup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblViewSettings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblViewSettings(tblViewSetting tblViewSetting)
        {
            // Adding a tblViewSetting that points to entities tracked by another context throws,
            // because one graph cannot span two contexts.
            base.AddObject("tblViewSettings", tblViewSetting);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblViewSettingsHGStateThresholds EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblViewSettingsHGStateThresholds(tblViewSettingsHGStateThreshold tblViewSettingsHGStateThreshold)
        {
            // The SaveChanges that inserts this object also sends every other pending change of
            // the context, so an unrelated failed update can prevent this insert from being
            // committed.
            base.AddObject("tblViewSettingsHGStateThresholds", tblViewSettingsHGStateThreshold);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblViewSettingsStateThresholds EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblViewSettingsStateThresholds(tblViewSettingsStateThreshold tblViewSettingsStateThreshold)
        {
            // Objects added here can be found before the save with
            // ObjectStateManager.TryGetObjectStateEntry, using the object itself.
            base.AddObject("tblViewSettingsStateThresholds", tblViewSettingsStateThreshold);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblVoicemailChannels EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblVoicemailChannels(tblVoicemailChannel tblVoicemailChannel)
        {
            // A NoTracking query after SaveChanges returns a separate object for the inserted row,
            // not the instance added here.
            base.AddObject("tblVoicemailChannels", tblVoicemailChannel);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblVoicemailGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblVoicemailGroups(tblVoicemailGroup tblVoicemailGroup)
        {
            // After SaveChanges, a query over tblVoicemailGroups on this context returns this same
            // instance for the inserted row, because the object is tracked under its permanent
            // key.
            base.AddObject("tblVoicemailGroups", tblVoicemailGroup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblVoicemailSelections EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblVoicemailSelections(tblVoicemailSelection tblVoicemailSelection)
        {
            // Clearing a navigation collection on the new object before SaveChanges removes those
            // relationships from the pending insert; the related new objects stay Added unless
            // they are detached or deleted too.
            base.AddObject("tblVoicemailSelections", tblVoicemailSelection);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblWallboardDefinitions EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblWallboardDefinitions(tblWallboardDefinition tblWallboardDefinition)
        {
            // Whatever the object holds at SaveChanges is inserted; this method makes no copy, so
            // later changes by the caller still reach the database.
            base.AddObject("tblWallboardDefinitions", tblWallboardDefinition);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblWallboardLocks EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblWallboardLocks(tblWallboardLock tblWallboardLock)
        {
            // The context tracks the object but does not lock anything in the database. Two
            // contexts may add objects for the same key, and the second save fails at the
            // database.
            base.AddObject("tblWallboardLocks", tblWallboardLock);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tblWallboardMessages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotblWallboardMessages(tblWallboardMessage tblWallboardMessage)
        {
            // The last AddTo helper for the tbl sets; it behaves exactly like the others: the
            // object becomes Added in this context and nothing is sent until SaveChanges.
            base.AddObject("tblWallboardMessages", tblWallboardMessage);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingAgents EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingAgents(vwCustomReportingAgent vwCustomReportingAgent)
        {
            // AddObject accepts the object for any set the model defines. Whether SaveChanges can
            // insert a vwCustomReportingAgent depends on how the model maps this set, not on this
            // method.
            base.AddObject("vwCustomReportingAgents", vwCustomReportingAgent);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingAlarms EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingAlarms(vwCustomReportingAlarm vwCustomReportingAlarm)
        {
            // The call only changes the state manager of this context. For a set whose mapping
            // cannot take inserts, the problem appears at SaveChanges, not here.
            base.AddObject("vwCustomReportingAlarms", vwCustomReportingAlarm);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingCalls EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingCalls(vwCustomReportingCall vwCustomReportingCall)
        {
            // An object added here is tracked in the same set as the entities returned by
            // spCustomReportingCalls, so an added object and a returned entity with the same key
            // cannot both be saved.
            base.AddObject("vwCustomReportingCalls", vwCustomReportingCall);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingCallsMains EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingCallsMains(vwCustomReportingCallsMain vwCustomReportingCallsMain)
        {
            // A vwCustomReportingCallsMain added here is not returned by queries over
            // vwCustomReportingCallsMains until it has been saved.
            base.AddObject("vwCustomReportingCallsMains", vwCustomReportingCallsMain);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingCallsNews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingCallsNews(vwCustomReportingCallsNew vwCustomReportingCallsNew)
        {
            // Adding to vwCustomReportingCallsNews places the object next to the entities
            // spCustomReportingNewCalls materializes; the procedure's results do not include it
            // before a save.
            base.AddObject("vwCustomReportingCallsNews", vwCustomReportingCallsNew);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingCallsNewMains EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingCallsNewMains(vwCustomReportingCallsNewMain vwCustomReportingCallsNewMain)
        {
            // The object stays in the Added state until SaveChanges, and nothing is written when
            // the context is disposed without a save.
            base.AddObject("vwCustomReportingCallsNewMains", vwCustomReportingCallsNewMain);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingCallStates EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingCallStates(vwCustomReportingCallState vwCustomReportingCallState)
        {
            // As for every AddTo helper, a null argument is rejected by AddObject before anything
            // is tracked.
            base.AddObject("vwCustomReportingCallStates", vwCustomReportingCallState);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingMessages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingMessages(vwCustomReportingMessage vwCustomReportingMessage)
        {
            // Related objects of the new vwCustomReportingMessage that the context does not track
            // are added with it, even if their own sets cannot take inserts.
            base.AddObject("vwCustomReportingMessages", vwCustomReportingMessage);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingQueues EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingQueues(vwCustomReportingQueue vwCustomReportingQueue)
        {
            // Detaching the object before SaveChanges cancels its insert, the same as for the tbl
            // sets.
            base.AddObject("vwCustomReportingQueues", vwCustomReportingQueue);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingStates EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingStates(vwCustomReportingState vwCustomReportingState)
        {
            // The set name literal must stay equal to the one used by the vwCustomReportingStates
            // property; both refer to the same model set.
            base.AddObject("vwCustomReportingStates", vwCustomReportingState);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingSystemDowntimes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingSystemDowntimes(vwCustomReportingSystemDowntime vwCustomReportingSystemDowntime)
        {
            // An insert that the database rejects makes SaveChanges throw, and the whole save is
            // rolled back, including unrelated pending changes of this context.
            base.AddObject("vwCustomReportingSystemDowntimes", vwCustomReportingSystemDowntime);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingVoicemailTags EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingVoicemailTags(vwCustomReportingVoicemailTag vwCustomReportingVoicemailTag)
        {
            // Until SaveChanges, the object's key is temporary, just as for objects added to the
            // tbl sets.
            base.AddObject("vwCustomReportingVoicemailTags", vwCustomReportingVoicemailTag);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the vwCustomReportingVoicemailTagsMains EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwCustomReportingVoicemailTagsMains(vwCustomReportingVoicemailTagsMain vwCustomReportingVoicemailTagsMain)
        {
            // The last AddTo helper; like the others it only changes tracking state and returns at
            // once without touching the database.
            base.AddObject("vwCustomReportingVoicemailTagsMains", vwCustomReportingVoicemailTagsMain);
        }

        #endregion
        #region Function Imports
        /// <summary>
        /// Runs spCustomReportsQueueBasic and returns rows of spCustomReportsBasicResult. Agent and
        /// System Basic return the same result type, so the columns of all three procedures must
        /// keep matching that one type. Takes 12 arguments; the System variant has no targetValue.
        /// </summary>
        public ObjectResult<spCustomReportsBasicResult> spCustomReportsQueueBasic(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, string targetValue)
        {
            // Each argument becomes a named ObjectParameter. The names given here ("startDate",
            // "endDate" and so on) must match the parameter names of the function import in the
            // model, not the C# argument names. Renaming either side alone makes the call fail.
            ObjectParameter startDateParameter;
    
            // Null does not mean the argument is left out. The else branch still sends a startDate
            // parameter, typed but without a value, so the procedure receives NULL. Any default
            // the procedure declares for that parameter is therefore never used through this
            // wrapper.
            if (startDate.HasValue)
            {
                // Boxing a Nullable<DateTime> that has a value yields the DateTime itself, so the
                // parameter takes its type from the value.
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                // The type argument is required because a null value carries no CLR type, and EF
                // needs one to bind the parameter to the DateTime parameter of the function
                // import.
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            // endDate is converted on its own, independent of startDate. With startDate set and
            // endDate null the procedure gets one date and one NULL. A startDate later than
            // endDate is also sent as is, because nothing here compares the two.
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                // The DateTime is sent whole, time of day and DateTimeKind included. This wrapper
                // neither truncates it to a date nor converts it to or from UTC, so an endDate at
                // midnight stays at midnight and does not become the end of that day.
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            // Only a null reference becomes NULL. Any other string is passed through unchanged,
            // and this code applies no format check. Whatever format the procedure expects for
            // startHours must already be met by the caller.
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            // startHours and endHours are tested separately, so one may carry text while the other
            // is null. The procedure then receives one string and one NULL.
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            // The three states of Nullable<bool> reach the procedure as true, false or NULL. What
            // NULL means for this flag is decided by the procedure.
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            // includeSundays is independent of includeSaturdays. Each has three states, so the
            // pair can reach the procedure in nine combinations, from true with true to NULL with
            // NULL.
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            // includeInternalCalls follows the same three-state rule: false and null are different
            // inputs and arrive as false and NULL.
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            // A threshold of 0 and a null threshold are different inputs. 0 is sent as the number
            // 0 and null is sent as NULL, so callers must not use 0 to mean "not set" or null to
            // mean zero.
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            // lostThreshold is not compared with answerThreshold. For example answerThreshold 20
            // with lostThreshold 5 is sent as 20 and 5, and only the procedure decides what that
            // pairing means.
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            // minTalkThreshold and maxTalkThreshold are sent without any check that min is below
            // max or that either is positive: minTalkThreshold 300 with maxTalkThreshold 60, or a
            // value of -1, arrives exactly as given.
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            ObjectParameter targetValueParameter;
    
            // Only a null targetValue becomes NULL; any other string is passed through unchanged.
            if (targetValue != null)
            {
                targetValueParameter = new ObjectParameter("targetValue", targetValue);
            }
            else
            {
                targetValueParameter = new ObjectParameter("targetValue", typeof(string));
            }
    
            // ExecuteFunction runs the procedure at this call, not when the result is enumerated.
            // The returned ObjectResult streams its rows from the data reader and can be
            // enumerated only once; a second foreach throws. A caller that needs the rows twice,
            // or after this context is disposed, must copy them first (for example with ToList).
            // The name string must match the function import in the model exactly, and a mismatch
            // throws here at run time, not at compile time.
            return base.ExecuteFunction<spCustomReportsBasicResult>("spCustomReportsQueueBasic", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, targetValueParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsAgentBasic. It shares spCustomReportsBasicResult with the Queue and
        /// System Basic imports, so a column change in one procedure has to stay compatible with
        /// that shared type. Null handling for every argument is the same as in
        /// spCustomReportsQueueBasic.
        /// </summary>
        public ObjectResult<spCustomReportsBasicResult> spCustomReportsAgentBasic(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, string targetValue)
        {
            // The ObjectParameter objects are created anew on every call and never reused between
            // calls, so two calls with different arguments cannot see each other's values.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            // Any non-null startHours takes this branch, including a string of spaces, which is
            // sent as those spaces and not as NULL.
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            // answerThreshold 0 is sent as 0 and null as a typed NULL of int; the agent procedure
            // receives exactly the one the caller chose.
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            ObjectParameter targetValueParameter;
    
            // targetValue is compared only with null. Any other string, including one that matches
            // nothing in the data, is forwarded, and its handling is left to the procedure.
            if (targetValue != null)
            {
                targetValueParameter = new ObjectParameter("targetValue", targetValue);
            }
            else
            {
                targetValueParameter = new ObjectParameter("targetValue", typeof(string));
            }
    
            // Rows of this complex type are not tracked by the context. Two identical rows become
            // two separate objects, and edits to them are never saved.
            return base.ExecuteFunction<spCustomReportsBasicResult>("spCustomReportsAgentBasic", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, targetValueParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsAgentTimes and returns spCustomReportsTimesResult, the type also
        /// returned by the Queue and System Times imports. Every null argument is sent as NULL, not
        /// omitted.
        /// </summary>
        public ObjectResult<spCustomReportsTimesResult> spCustomReportsAgentTimes(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, string targetValue)
        {
            // A null startDate is sent as a typed NULL. The wrapper never puts DateTime.MinValue
            // or the current time in its place.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            // true, false and null for includeSaturdays become true, false and NULL, once per
            // call, with no default chosen here.
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            // answerThreshold 15 reaches spCustomReportsAgentTimes as the int 15, and null reaches
            // it as NULL. Nothing is rounded, clamped or scaled on the way.
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            ObjectParameter targetValueParameter;
    
            if (targetValue != null)
            {
                targetValueParameter = new ObjectParameter("targetValue", targetValue);
            }
            else
            {
                targetValueParameter = new ObjectParameter("targetValue", typeof(string));
            }
    
            // Reading the returned result to the end, or disposing it, closes its data reader.
            // Stopping early, for example after FirstOrDefault, leaves the reader open until the
            // result is disposed.
            return base.ExecuteFunction<spCustomReportsTimesResult>("spCustomReportsAgentTimes", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, targetValueParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsQueueTimes and returns the shared spCustomReportsTimesResult. Same
        /// 12 arguments and null handling as the Agent variant.
        /// </summary>
        public ObjectResult<spCustomReportsTimesResult> spCustomReportsQueueTimes(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, string targetValue)
        {
            // The order in which the ObjectParameters are created has no effect on the values
            // sent; each value is tied to its own name.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            // A null endHours is sent as NULL. This code does not fill it from startHours or from
            // any default time.
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            // lostThreshold 0 is a value and is sent as 0, unlike null, which is sent as NULL.
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            ObjectParameter targetValueParameter;
    
            if (targetValue != null)
            {
                targetValueParameter = new ObjectParameter("targetValue", targetValue);
            }
            else
            {
                targetValueParameter = new ObjectParameter("targetValue", typeof(string));
            }
    
            // LINQ operators applied to the returned ObjectResult run in memory. A Where on it
            // filters rows the procedure has already sent, so the database still returns every row
            // the procedure selects.
            return base.ExecuteFunction<spCustomReportsTimesResult>("spCustomReportsQueueTimes", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, targetValueParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsQueueThresholdDependent and returns
        /// spCustomReportsThresholdDependentResult, shared with the Agent and System threshold
        /// imports. The four threshold arguments are sent as given, each null as NULL.
        /// </summary>
        public ObjectResult<spCustomReportsThresholdDependentResult> spCustomReportsQueueThresholdDependent(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, string targetValue)
        {
            // startDate and endDate limit the data only as far as the procedure uses them; this
            // wrapper forwards them and applies no range of its own.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            // The four thresholds are separate parameters. Setting one to null does not affect the
            // others, so 10, null, 0 and 600 arrive as 10, NULL, 0 and 600.
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            ObjectParameter targetValueParameter;
    
            if (targetValue != null)
            {
                targetValueParameter = new ObjectParameter("targetValue", targetValue);
            }
            else
            {
                targetValueParameter = new ObjectParameter("targetValue", typeof(string));
            }
    
            // ObjectContext.CommandTimeout, when set, limits how long this procedure may run; with
            // it null the provider's default timeout applies. A run that exceeds it ends in an
            // exception rather than in a result.
            return base.ExecuteFunction<spCustomReportsThresholdDependentResult>("spCustomReportsQueueThresholdDependent", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, targetValueParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsAgentThresholdDependent and returns the shared
        /// spCustomReportsThresholdDependentResult. Same argument list and null handling as the
        /// Queue variant.
        /// </summary>
        public ObjectResult<spCustomReportsThresholdDependentResult> spCustomReportsAgentThresholdDependent(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, string targetValue)
        {
            // Every argument is turned into a parameter even when null, so this procedure always
            // receives all twelve parameters from this wrapper, whatever the caller left unset.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            // includeInternalCalls false sends false; the wrapper does not treat false as if the
            // flag had been left unset.
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            ObjectParameter targetValueParameter;
    
            if (targetValue != null)
            {
                targetValueParameter = new ObjectParameter("targetValue", targetValue);
            }
            else
            {
                targetValueParameter = new ObjectParameter("targetValue", typeof(string));
            }
    
            // An error raised by the database while the procedure runs surfaces from this method
            // as an EntityCommandExecutionException wrapping the provider's exception, not as an
            // empty result.
            return base.ExecuteFunction<spCustomReportsThresholdDependentResult>("spCustomReportsAgentThresholdDependent", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, targetValueParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsCallDuration and returns its own result type. Takes 11 arguments
        /// with no targetValue; the result complex type is not tracked, so no MergeOption overload
        /// exists for it.
        /// </summary>
        public ObjectResult<spCustomReportsCallDurationResult> spCustomReportsCallDuration(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // This import has no targetValue. Its eleven parameters are the shared dates, hours,
            // day flags, internal-call flag and thresholds, built the same way as in the targeted
            // reports.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            // All four thresholds are sent to this procedure as well; answerThreshold 20 and
            // lostThreshold 60 arrive as 20 and 60.
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // The call opens the context's connection if it is closed and runs the procedure now.
            // If the context opened the connection, it closes it again once the returned result
            // has been read to the end or disposed.
            return base.ExecuteFunction<spCustomReportsCallDurationResult>("spCustomReportsCallDuration", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsCallHeldTime with the common 11 arguments and no targetValue. Each
        /// null is sent as NULL.
        /// </summary>
        public ObjectResult<spCustomReportsCallHeldTimeResult> spCustomReportsCallHeldTime(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // A startDate with a time of day is kept whole: 08:30 on a given day is sent as 08:30
            // on that day, not as the start of the day.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            // Negative numbers are valid ints and are forwarded unchanged, so minTalkThreshold -5
            // reaches the procedure as -5.
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // Rows are read from the reader while the result is enumerated, so this call itself
            // does not keep the whole held-time report in memory; ToList would.
            return base.ExecuteFunction<spCustomReportsCallHeldTimeResult>("spCustomReportsCallHeldTime", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsCallOverflow with the common 11 arguments and no targetValue. Each
        /// null is sent as NULL.
        /// </summary>
        public ObjectResult<spCustomReportsCallOverflowResult> spCustomReportsCallOverflow(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // The procedure reads the database, not the context. Unsaved changes made through the
            // ObjectSets do not affect what it sees, because SaveChanges has not sent them yet.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            // includeSaturdays true with includeSundays false sends true and false; there is no
            // combined weekend flag, and each day is its own parameter.
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // This call runs outside SaveChanges and is not part of its transaction. It runs
            // inside a transaction only if the caller opened one around it.
            return base.ExecuteFunction<spCustomReportsCallOverflowResult>("spCustomReportsCallOverflow", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsCallQueueTime with the common 11 arguments and no targetValue. Each
        /// null is sent as NULL.
        /// </summary>
        public ObjectResult<spCustomReportsCallQueueTimeResult> spCustomReportsCallQueueTime(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // Each wrapper holds its own copy of this conversion code. A change to how a null
            // startDate is sent has to be made in every wrapper to keep them alike.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            // answerThreshold is forwarded as a plain number with no unit conversion, so 30 stays
            // 30.
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // The type argument and the import name are checked together only at run time:
            // changing spCustomReportsCallQueueTimeResult here to another type still compiles but
            // fails unless the model's import returns that type.
            return base.ExecuteFunction<spCustomReportsCallQueueTimeResult>("spCustomReportsCallQueueTime", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsCallTransfer with the common 11 arguments and no targetValue. Each
        /// null is sent as NULL.
        /// </summary>
        public ObjectResult<spCustomReportsCallTransferResult> spCustomReportsCallTransfer(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // A call with every argument null is valid and sends eleven NULLs; what the procedure
            // does with that is decided inside it.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            // A null includeInternalCalls is not turned into false or true; the procedure sees
            // NULL.
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // Calling this method twice runs the procedure twice. Results are not cached between
            // calls, and each call returns a new ObjectResult with freshly read rows.
            return base.ExecuteFunction<spCustomReportsCallTransferResult>("spCustomReportsCallTransfer", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsVoicemail with the common 11 arguments and no targetValue. Each null
        /// is sent as NULL.
        /// </summary>
        public ObjectResult<spCustomReportsVoicemailResult> spCustomReportsVoicemail(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // The voicemail import takes the same eleven arguments as the call imports; the
            // thresholds are sent here too, with the same null handling.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            // startHours and endHours are strings, not TimeSpans, so the wrapper cannot tell a
            // valid time of day from other text.
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // The rows are plain spCustomReportsVoicemailResult objects. Once read, they stay
            // usable after the context is gone, because complex-type rows hold no link to it.
            return base.ExecuteFunction<spCustomReportsVoicemailResult>("spCustomReportsVoicemail", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsSystemThresholdDependent. It returns the same type as the Queue and
        /// Agent threshold imports but takes no targetValue, so it has 11 parameters against their
        /// 12.
        /// </summary>
        public ObjectResult<spCustomReportsThresholdDependentResult> spCustomReportsSystemThresholdDependent(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // Apart from the missing targetValue, the remaining eleven arguments keep the same
            // names and order as in the Queue and Agent threshold wrappers.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            // answerThreshold 20 reaches this procedure as 20, exactly as it reaches the Queue and
            // Agent threshold procedures, so the same input values go to all three.
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // A property of the shared result type that this procedure does not return makes this
            // call fail, even while the Queue and Agent threshold imports still work.
            return base.ExecuteFunction<spCustomReportsThresholdDependentResult>("spCustomReportsSystemThresholdDependent", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsSystemBasic. It returns the shared spCustomReportsBasicResult but
        /// takes no targetValue: 11 parameters, against 12 for the Queue and Agent Basic imports.
        /// </summary>
        public ObjectResult<spCustomReportsBasicResult> spCustomReportsSystemBasic(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // Each parameter name is a literal, and the ObjectParameter constructor rejects a name
            // that is not a valid parameter name, so a typo such as a space in it fails at once,
            // while a valid but wrong name fails when the import runs.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            // A null startHours sends NULL; the system report gets no default start hour from this
            // code.
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // ObjectResult<T> is both IEnumerable<T> and IDisposable. Wrapping it in a using block
            // around the foreach closes the reader even when the loop ends with an exception.
            return base.ExecuteFunction<spCustomReportsBasicResult>("spCustomReportsSystemBasic", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsSystemTimes. It returns the shared spCustomReportsTimesResult and
        /// takes no targetValue.
        /// </summary>
        public ObjectResult<spCustomReportsTimesResult> spCustomReportsSystemTimes(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // A Nullable<DateTime> that holds DateTime.MinValue still has a value and is sent;
            // only a Nullable with no value becomes NULL.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            // A null includeSundays sends NULL for that flag alone; includeSaturdays keeps its own
            // value.
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // Count() or Any() on the returned result is LINQ to Objects. It uses up the single
            // pass, so the rows cannot be read again afterwards.
            return base.ExecuteFunction<spCustomReportsTimesResult>("spCustomReportsSystemTimes", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsCallAnsweredDuration with the common 11 arguments and no
        /// targetValue. Each null is sent as NULL.
        /// </summary>
        public ObjectResult<spCustomReportsCallAnsweredDurationResult> spCustomReportsCallAnsweredDuration(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // With startDate and endDate both null, the procedure receives two NULLs; this wrapper
            // supplies no default period.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            // answerThreshold 20 arrives as 20 and 0 arrives as 0; no value is dropped or replaced
            // for this import.
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // spCustomReportsCallAnsweredDurationResult is returned by no other import in this
            // class, so a column change in this procedure affects only this wrapper's callers
            // here.
            return base.ExecuteFunction<spCustomReportsCallAnsweredDurationResult>("spCustomReportsCallAnsweredDuration", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsAgentIntervals and returns spCustomReportsIntervalResult, shared
        /// with the Queue and System Intervals imports. Takes 18 arguments: the common 11, then
        /// interval1 to interval6, then targetValue. The ExecuteFunction call passes them in that
        /// same order.
        /// </summary>
        public ObjectResult<spCustomReportsIntervalResult> spCustomReportsAgentIntervals(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, Nullable<int> interval1, Nullable<int> interval2, Nullable<int> interval3, Nullable<int> interval4, Nullable<int> interval5, Nullable<int> interval6, string targetValue)
        {
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // Each of the six interval values is sent as given and each null as NULL. This wrapper
            // does not check their order, range or sign.
            ObjectParameter interval1Parameter;
    
            // interval1 15 sends 15 and a null interval1 sends NULL; each interval is converted on
            // its own, like the thresholds.
            if (interval1.HasValue)
            {
                interval1Parameter = new ObjectParameter("interval1", interval1);
            }
            else
            {
                interval1Parameter = new ObjectParameter("interval1", typeof(int));
            }
    
            ObjectParameter interval2Parameter;
    
            // With intervals 15, 30, null, 60, null and 120 the procedure receives 15, 30, NULL,
            // 60, NULL and 120. A NULL in the middle does not shift later values into its place,
            // because each keeps its own named parameter.
            if (interval2.HasValue)
            {
                interval2Parameter = new ObjectParameter("interval2", interval2);
            }
            else
            {
                interval2Parameter = new ObjectParameter("interval2", typeof(int));
            }
    
            ObjectParameter interval3Parameter;
    
            if (interval3.HasValue)
            {
                interval3Parameter = new ObjectParameter("interval3", interval3);
            }
            else
            {
                interval3Parameter = new ObjectParameter("interval3", typeof(int));
            }
    
            ObjectParameter interval4Parameter;
    
            if (interval4.HasValue)
            {
                interval4Parameter = new ObjectParameter("interval4", interval4);
            }
            else
            {
                interval4Parameter = new ObjectParameter("interval4", typeof(int));
            }
    
            ObjectParameter interval5Parameter;
    
            if (interval5.HasValue)
            {
                interval5Parameter = new ObjectParameter("interval5", interval5);
            }
            else
            {
                interval5Parameter = new ObjectParameter("interval5", typeof(int));
            }
    
            ObjectParameter interval6Parameter;
    
            if (interval6.HasValue)
            {
                interval6Parameter = new ObjectParameter("interval6", interval6);
            }
            else
            {
                interval6Parameter = new ObjectParameter("interval6", typeof(int));
            }
    
            ObjectParameter targetValueParameter;
    
            // targetValue comes after the six intervals in the argument list, so a caller passing
            // arguments by position must put the target string eighteenth.
            if (targetValue != null)
            {
                targetValueParameter = new ObjectParameter("targetValue", targetValue);
            }
            else
            {
                targetValueParameter = new ObjectParameter("targetValue", typeof(string));
            }
    
            // Calling the method again reruns the whole procedure with all eighteen parameters; a
            // caller that needs the interval rows twice keeps one materialized copy.
            return base.ExecuteFunction<spCustomReportsIntervalResult>("spCustomReportsAgentIntervals", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, interval1Parameter, interval2Parameter, interval3Parameter, interval4Parameter, interval5Parameter, interval6Parameter, targetValueParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsAgentOutgoing and returns spCustomReportsOutgoingResult, the type
        /// also returned by the System variant. Takes targetValue; null arguments are sent as NULL.
        /// </summary>
        public ObjectResult<spCustomReportsOutgoingResult> spCustomReportsAgentOutgoing(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, string targetValue)
        {
            // The outgoing report takes the same twelve arguments as the basic one, every
            // threshold included, and sends all of them.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            ObjectParameter targetValueParameter;
    
            // targetValue selects nothing in this wrapper; it is only forwarded. The same string
            // passed here and to spCustomReportsAgentBasic reaches both procedures unchanged.
            if (targetValue != null)
            {
                targetValueParameter = new ObjectParameter("targetValue", targetValue);
            }
            else
            {
                targetValueParameter = new ObjectParameter("targetValue", typeof(string));
            }
    
            // The rows are spCustomReportsOutgoingResult objects the context does not track, so
            // Refresh, DeleteObject and SaveChanges have no effect on them.
            return base.ExecuteFunction<spCustomReportsOutgoingResult>("spCustomReportsAgentOutgoing", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, targetValueParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsAgentTimecard and returns spCustomReportsTimecardResult, the type
        /// also returned by the System variant. Takes targetValue; null arguments are sent as NULL.
        /// </summary>
        public ObjectResult<spCustomReportsTimecardResult> spCustomReportsAgentTimecard(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, string targetValue)
        {
            // A timecard call with startDate after endDate is forwarded unchanged; the procedure
            // receives both values as given.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            // maxTalkThreshold int.MaxValue, 2,147,483,647, is a valid value and is sent as is; no
            // upper cap applies here.
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            ObjectParameter targetValueParameter;
    
            if (targetValue != null)
            {
                targetValueParameter = new ObjectParameter("targetValue", targetValue);
            }
            else
            {
                targetValueParameter = new ObjectParameter("targetValue", typeof(string));
            }
    
            // Each call returns a fresh ObjectResult. An unread result from an earlier call does
            // not affect a new one, but it keeps its own reader open until read to the end or
            // disposed.
            return base.ExecuteFunction<spCustomReportsTimecardResult>("spCustomReportsAgentTimecard", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, targetValueParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsQueueIntervals with the same 18 arguments, in the same order, as the
        /// Agent variant. It returns the shared spCustomReportsIntervalResult.
        /// </summary>
        public ObjectResult<spCustomReportsIntervalResult> spCustomReportsQueueIntervals(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, Nullable<int> interval1, Nullable<int> interval2, Nullable<int> interval3, Nullable<int> interval4, Nullable<int> interval5, Nullable<int> interval6, string targetValue)
        {
            // Argument list and conversion match spCustomReportsAgentIntervals; only the function
            // import name in the final call differs.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            ObjectParameter interval1Parameter;
    
            // The intervals go out as six separate parameters, interval1 to interval6. There is no
            // array form, so a seventh interval cannot be passed through this wrapper.
            if (interval1.HasValue)
            {
                interval1Parameter = new ObjectParameter("interval1", interval1);
            }
            else
            {
                interval1Parameter = new ObjectParameter("interval1", typeof(int));
            }
    
            ObjectParameter interval2Parameter;
    
            if (interval2.HasValue)
            {
                interval2Parameter = new ObjectParameter("interval2", interval2);
            }
            else
            {
                interval2Parameter = new ObjectParameter("interval2", typeof(int));
            }
    
            ObjectParameter interval3Parameter;
    
            if (interval3.HasValue)
            {
                interval3Parameter = new ObjectParameter("interval3", interval3);
            }
            else
            {
                interval3Parameter = new ObjectParameter("interval3", typeof(int));
            }
    
            ObjectParameter interval4Parameter;
    
            if (interval4.HasValue)
            {
                interval4Parameter = new ObjectParameter("interval4", interval4);
            }
            else
            {
                interval4Parameter = new ObjectParameter("interval4", typeof(int));
            }
    
            ObjectParameter interval5Parameter;
    
            if (interval5.HasValue)
            {
                interval5Parameter = new ObjectParameter("interval5", interval5);
            }
            else
            {
                interval5Parameter = new ObjectParameter("interval5", typeof(int));
            }
    
            ObjectParameter interval6Parameter;
    
            if (interval6.HasValue)
            {
                interval6Parameter = new ObjectParameter("interval6", interval6);
            }
            else
            {
                interval6Parameter = new ObjectParameter("interval6", typeof(int));
            }
    
            ObjectParameter targetValueParameter;
    
            if (targetValue != null)
            {
                targetValueParameter = new ObjectParameter("targetValue", targetValue);
            }
            else
            {
                targetValueParameter = new ObjectParameter("targetValue", typeof(string));
            }
    
            // Because the procedure starts at this line, timing the call measures its start and
            // first rows here, and the rest of its cost while the result is enumerated.
            return base.ExecuteFunction<spCustomReportsIntervalResult>("spCustomReportsQueueIntervals", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, interval1Parameter, interval2Parameter, interval3Parameter, interval4Parameter, interval5Parameter, interval6Parameter, targetValueParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsSystemIntervals. It returns the shared spCustomReportsIntervalResult
        /// but has no targetValue: 17 arguments, the common 11 plus interval1 to interval6.
        /// </summary>
        public ObjectResult<spCustomReportsIntervalResult> spCustomReportsSystemIntervals(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold, Nullable<int> interval1, Nullable<int> interval2, Nullable<int> interval3, Nullable<int> interval4, Nullable<int> interval5, Nullable<int> interval6)
        {
            // Seventeen arguments: the shared eleven plus six intervals. The argument the Agent
            // and Queue interval wrappers take last is absent here.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            ObjectParameter interval1Parameter;
    
            // An interval of 0 is a value, not a missing interval, so interval1 0 reaches the
            // procedure as 0.
            if (interval1.HasValue)
            {
                interval1Parameter = new ObjectParameter("interval1", interval1);
            }
            else
            {
                interval1Parameter = new ObjectParameter("interval1", typeof(int));
            }
    
            ObjectParameter interval2Parameter;
    
            if (interval2.HasValue)
            {
                interval2Parameter = new ObjectParameter("interval2", interval2);
            }
            else
            {
                interval2Parameter = new ObjectParameter("interval2", typeof(int));
            }
    
            ObjectParameter interval3Parameter;
    
            if (interval3.HasValue)
            {
                interval3Parameter = new ObjectParameter("interval3", interval3);
            }
            else
            {
                interval3Parameter = new ObjectParameter("interval3", typeof(int));
            }
    
            ObjectParameter interval4Parameter;
    
            if (interval4.HasValue)
            {
                interval4Parameter = new ObjectParameter("interval4", interval4);
            }
            else
            {
                interval4Parameter = new ObjectParameter("interval4", typeof(int));
            }
    
            ObjectParameter interval5Parameter;
    
            if (interval5.HasValue)
            {
                interval5Parameter = new ObjectParameter("interval5", interval5);
            }
            else
            {
                interval5Parameter = new ObjectParameter("interval5", typeof(int));
            }
    
            ObjectParameter interval6Parameter;
    
            if (interval6.HasValue)
            {
                interval6Parameter = new ObjectParameter("interval6", interval6);
            }
            else
            {
                interval6Parameter = new ObjectParameter("interval6", typeof(int));
            }
    
            // A database error raised while rows are being read, rather than when the procedure
            // starts, surfaces while the returned result is enumerated, not from this call.
            return base.ExecuteFunction<spCustomReportsIntervalResult>("spCustomReportsSystemIntervals", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter, interval1Parameter, interval2Parameter, interval3Parameter, interval4Parameter, interval5Parameter, interval6Parameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsSystemOutgoing. It returns the shared spCustomReportsOutgoingResult
        /// and takes no targetValue.
        /// </summary>
        public ObjectResult<spCustomReportsOutgoingResult> spCustomReportsSystemOutgoing(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // Each null test uses HasValue, so a Nullable<int> holding 0 or a Nullable<bool>
            // holding false takes the value branch and is sent as that value.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // The result type is shared with spCustomReportsAgentOutgoing. A property added to
            // spCustomReportsOutgoingResult must be returned by both outgoing procedures, or the
            // one without it fails.
            return base.ExecuteFunction<spCustomReportsOutgoingResult>("spCustomReportsSystemOutgoing", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportsSystemTimecard. It returns the shared spCustomReportsTimecardResult
        /// and takes no targetValue.
        /// </summary>
        public ObjectResult<spCustomReportsTimecardResult> spCustomReportsSystemTimecard(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, Nullable<bool> includeSaturdays, Nullable<bool> includeSundays, Nullable<bool> includeInternalCalls, Nullable<int> answerThreshold, Nullable<int> lostThreshold, Nullable<int> minTalkThreshold, Nullable<int> maxTalkThreshold)
        {
            // The dates and hour strings are forwarded as given, with no check that startHours
            // comes before endHours or that startDate comes before endDate.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            ObjectParameter includeSaturdaysParameter;
    
            if (includeSaturdays.HasValue)
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", includeSaturdays);
            }
            else
            {
                includeSaturdaysParameter = new ObjectParameter("includeSaturdays", typeof(bool));
            }
    
            ObjectParameter includeSundaysParameter;
    
            if (includeSundays.HasValue)
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", includeSundays);
            }
            else
            {
                includeSundaysParameter = new ObjectParameter("includeSundays", typeof(bool));
            }
    
            ObjectParameter includeInternalCallsParameter;
    
            if (includeInternalCalls.HasValue)
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", includeInternalCalls);
            }
            else
            {
                includeInternalCallsParameter = new ObjectParameter("includeInternalCalls", typeof(bool));
            }
    
            ObjectParameter answerThresholdParameter;
    
            if (answerThreshold.HasValue)
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", answerThreshold);
            }
            else
            {
                answerThresholdParameter = new ObjectParameter("answerThreshold", typeof(int));
            }
    
            ObjectParameter lostThresholdParameter;
    
            if (lostThreshold.HasValue)
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", lostThreshold);
            }
            else
            {
                lostThresholdParameter = new ObjectParameter("lostThreshold", typeof(int));
            }
    
            ObjectParameter minTalkThresholdParameter;
    
            if (minTalkThreshold.HasValue)
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", minTalkThreshold);
            }
            else
            {
                minTalkThresholdParameter = new ObjectParameter("minTalkThreshold", typeof(int));
            }
    
            ObjectParameter maxTalkThresholdParameter;
    
            if (maxTalkThreshold.HasValue)
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", maxTalkThreshold);
            }
            else
            {
                maxTalkThresholdParameter = new ObjectParameter("maxTalkThreshold", typeof(int));
            }
    
            // What this call returns does not depend on what the context tracks: the same
            // arguments give the same rows on a fresh context as on a long-lived one, since the
            // rows are read from the database each time.
            return base.ExecuteFunction<spCustomReportsTimecardResult>("spCustomReportsSystemTimecard", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter, includeSaturdaysParameter, includeSundaysParameter, includeInternalCallsParameter, answerThresholdParameter, lostThresholdParameter, minTalkThresholdParameter, maxTalkThresholdParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportingCalls with only the date range and the hour strings. Unlike the
        /// report imports above, it returns entities rather than a complex type, so the rows are
        /// tracked by this context.
        /// </summary>
        public ObjectResult<vwCustomReportingCall> spCustomReportingCalls(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours)
        {
            // Only four arguments: no day flags, internal-call flag or thresholds are sent, so any
            // filtering of that kind is done inside the procedure or applied to the returned
            // entities.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            // A null startHours sends NULL here, just as in the report wrappers.
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            // The rows are materialized as vwCustomReportingCall entities and tracked with the
            // default merge option, AppendOnly. A row whose key is already tracked by this context
            // keeps its in-memory values, not the ones the procedure just returned. Calling this
            // twice on one context therefore does not refresh rows the first call loaded; use the
            // overload that takes a MergeOption for that.
            return base.ExecuteFunction<vwCustomReportingCall>("spCustomReportingCalls", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter);
        }
    
        /// <summary>
        /// Same call as the four-argument overload, with the caller choosing how the returned
        /// entities merge with ones this context already tracks.
        /// </summary>
        public ObjectResult<vwCustomReportingCall> spCustomReportingCalls(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, global::System.Data.Objects.MergeOption mergeOption)
        {
            // The conversion of the four arguments is the same as in the overload above; only the
            // extra mergeOption changes what happens to the returned entities.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            // mergeOption applies only to the results of this call. With OverwriteChanges, tracked
            // rows take the values the procedure returned. With NoTracking, the objects are not
            // tracked, so SaveChanges ignores any change made to them.
            return base.ExecuteFunction<vwCustomReportingCall>("spCustomReportingCalls", mergeOption, startDateParameter, endDateParameter, startHoursParameter, endHoursParameter);
        }
    
        /// <summary>
        /// Runs spCustomReportingNewCalls and returns vwCustomReportingCallsNew entities, which are
        /// tracked by this context. Takes only the date range and the hour strings.
        /// </summary>
        public ObjectResult<vwCustomReportingCallsNew> spCustomReportingNewCalls(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours)
        {
            // Four arguments, as for spCustomReportingCalls; the rows are
            // vwCustomReportingCallsNew entities and join that set in this context.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            // Same tracking behaviour as spCustomReportingCalls: the default AppendOnly keeps the
            // in-memory values of rows this context already tracks, so a repeat call on the same
            // context does not refresh them.
            return base.ExecuteFunction<vwCustomReportingCallsNew>("spCustomReportingNewCalls", startDateParameter, endDateParameter, startHoursParameter, endHoursParameter);
        }
    
        /// <summary>
        /// Same call as the four-argument overload, with the caller choosing how the returned
        /// entities merge with ones this context already tracks.
        /// </summary>
        public ObjectResult<vwCustomReportingCallsNew> spCustomReportingNewCalls(Nullable<global::System.DateTime> startDate, Nullable<global::System.DateTime> endDate, string startHours, string endHours, global::System.Data.Objects.MergeOption mergeOption)
        {
            // With MergeOption.PreserveChanges, tracked rows with no unsaved edits take the
            // returned values, while properties the caller has already modified keep their
            // in-memory values.
            ObjectParameter startDateParameter;
    
            if (startDate.HasValue)
            {
                startDateParameter = new ObjectParameter("startDate", startDate);
            }
            else
            {
                startDateParameter = new ObjectParameter("startDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter endDateParameter;
    
            if (endDate.HasValue)
            {
                endDateParameter = new ObjectParameter("endDate", endDate);
            }
            else
            {
                endDateParameter = new ObjectParameter("endDate", typeof(global::System.DateTime));
            }
    
            ObjectParameter startHoursParameter;
    
            if (startHours != null)
            {
                startHoursParameter = new ObjectParameter("startHours", startHours);
            }
            else
            {
                startHoursParameter = new ObjectParameter("startHours", typeof(string));
            }
    
            ObjectParameter endHoursParameter;
    
            if (endHours != null)
            {
                endHoursParameter = new ObjectParameter("endHours", endHours);
            }
            else
            {
                endHoursParameter = new ObjectParameter("endHours", typeof(string));
            }
    
            // mergeOption applies only to this call's results. NoTracking returns objects the
            // context does not track, so later edits to them are not saved.
            return base.ExecuteFunction<vwCustomReportingCallsNew>("spCustomReportingNewCalls", mergeOption, startDateParameter, endDateParameter, startHoursParameter, endHoursParameter);
        }

        #endregion
    }
}
