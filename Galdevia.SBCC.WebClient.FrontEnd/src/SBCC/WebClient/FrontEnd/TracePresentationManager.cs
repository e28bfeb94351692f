namespace Galdevia.SBCC.WebClient.FrontEnd
{
    using System;
    using System.Web.UI.WebControls;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Galdevia.SBCC.WebClient.BusinessLogic;
    using Galdevia.SBCC.WebClient.ServiceAgents;
    using Galdevia.SBCC.Diagnostics;
    using Trace = Galdevia.SBCC.Diagnostics.Trace;

    /// <summary>
    /// Manage the presentation logic for traces.
    /// This includes support for filtering, caching, paging, sorting, etc.
    /// </summary>
    public static class TracePresentationManager
    {
        #region Constants

        /// <summary>
        /// The sorting used when no sort expression is given.
        /// </summary>
        public const string DefaultSortExpression = "TimeStamp DESC";

        private const int DEFAULT_MAX_DESCRIPTION_CHARACTERS = 20;

        #endregion Constants

        #region Public methods

        /// <summary>
        /// Invalidate Traces, SourceList, MachineList and ActivityList
        /// </summary>
        public static void InvalidateCache()
        {
            // Each cache has its own lock, so invalidating one list never waits on a build of
            // another.
            lock (_traceListSyncObject)
            {
                _traceList = null;
            }

            lock (_sourceListSyncObject)
            {
                _sourceList = null;
            }

            lock (_machineListSyncObject)
            {
                _machineList = null;
            }

            lock (_activityListSyncObject)
            {
                _activityList = null;
            }

            // These two are reset outside any lock, so a concurrent GetTraces can see them half
            // changed. The trace cache is already cleared at this point, so the next call
            // refetches regardless.
            _traceListSize = -1;
            _traceSearch = string.Empty;
        }

        /// <summary>
        /// Provides the Source drop down list with their entries.
        /// </summary>
        /// <returns>Strings for the drop down list.</returns>
        public static List<string> GetTraceSources()
        {
            List<string> listSource;
            try
            {
                lock (_sourceListSyncObject)
                {
                    // Each drop-down list is cached through a weak reference, so the garbage
                    // collector may drop it at any time; it is rebuilt when it has been dropped or
                    // invalidated.
                    if (_sourceList == null || _sourceList.Target == null)
                    {
                        listSource = new List<string>();
                        // The localized "ANY" entry always comes first, and the filters compare
                        // against the same resource to mean no filtering.
                        listSource.Add(LocalizationHelper.GetStringResource("ANY"));
                        listSource.AddRange(WebController.GetTraceSources());

                        _sourceList = new WeakReference(listSource);
                    }
                }
                // The target is read again after the lock is released. If the list was only held
                // weakly and gets collected in between, this yields null and null is returned to
                // the caller.
                listSource = _sourceList.Target as List<string>;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // On any failure the drop-down gets a single localized message entry instead of
                // data, and the error is logged.
                listSource = BuildStringError();
            }

            return listSource;
        }

        /// <summary>
        /// Provides the Machine drop down list with their entries.
        /// </summary>
        /// <returns>Strings for the drop down list.</returns>
        public static List<string> GetTraceMachineNames()
        {
            List<string> listSource;

            try
            {
                lock (_machineListSyncObject)
                {
                    if (_machineList == null || _machineList.Target == null)
                    {
                        listSource = new List<string>();
                        listSource.Add(LocalizationHelper.GetStringResource("ANY"));
                        listSource.AddRange(WebController.GetTraceMachineNames());

                        _machineList = new WeakReference(listSource);
                    }
                }
                listSource = _machineList.Target as List<string>;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                listSource = BuildStringError();
            }

            return listSource;
        }

        /// <summary>
        /// Provides the Activity drop down list with their entries.
        /// </summary>
        /// <returns>Strings for the drop down list.</returns>
        public static List<string> GetTraceActivityNames()
        {
            List<string> listSource;
            try
            {
                lock (_activityListSyncObject)
                {
                    if (_activityList == null || _activityList.Target == null)
                    {
                        List<TraceCorrelation> teacActivities = WebController.GetTraceActivities();
                        listSource = new List<string>();
                        listSource.Add(LocalizationHelper.GetStringResource("ANY"));
                        foreach (TraceCorrelation activity in teacActivities)
                        {
                            // Only the activity name is listed, without the bracketed id the
                            // activity filter compares against.
                            listSource.Add(activity.ActivityName);
                        }

                        _activityList = new WeakReference(listSource);
                    }
                }
                listSource = _activityList.Target as List<string>;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                listSource = BuildStringError();
            }

            return listSource;
        }

        /// <summary>
        /// Provides the list of traces based upon the search criteria.
        /// </summary>
        /// <param name="traceSource">The source of an application's traces.</param>
        /// <param name="verbCheckBox">Show all verbose traces.</param>
        /// <param name="infoCheckBox">Show all information traces.</param>
        /// <param name="critCheckBox">Show all critical traces.</param>
        /// <param name="errCheckBox">Show all error traces.</param>
        /// <param name="warCheckBox">Show all warning traces.</param>
        /// <param name="machineName">User defined filter.</param>
        /// <param name="activityName">Activity defined filter.</param>
        /// <param name="maxTraces">Maximum number of records to return.</param>
        /// <param name="searchTraces">Application specific filter to limit cached records.</param>
        /// <param name="sortExpression">The sorting for the list.</param>
        /// <returns>List of trace information.</returns>
        public static List<SimpleTrace> GetSimpleTraces(string traceSource, bool verbCheckBox, bool infoCheckBox, bool critCheckBox, bool errCheckBox, bool warCheckBox, string machineName, string activityName, int maxTraces, string searchTraces, string sortExpression)
        {
            return GetSimpleTraces(traceSource, verbCheckBox, infoCheckBox, critCheckBox, errCheckBox, warCheckBox, machineName, activityName, maxTraces, searchTraces, sortExpression, DEFAULT_MAX_DESCRIPTION_CHARACTERS);
        }

        /// <summary>
        /// Obtain simplified Trace presentation data
        /// </summary>
        /// <param name="traceSource">The source of an application's traces.</param>
        /// <param name="verbCheckBox">Show all verbose traces.</param>
        /// <param name="infoCheckBox">Show all information traces.</param>
        /// <param name="critCheckBox">Show all critical traces.</param>
        /// <param name="errCheckBox">Show all error traces.</param>
        /// <param name="warCheckBox">Show all warning traces.</param>
        /// <param name="machineName">User defined filter.</param>
        /// <param name="activityName">Activity defined filter.</param>
        /// <param name="maxTraces">Maximum number of records to return.</param>
        /// <param name="searchTraces">Application specific filter to limit cached records.</param>
        /// <param name="sortExpression">The sorting for the list.</param>
        /// <param name="maxDescriptionLength">Specifies truncation length for simple description.</param>
        /// <returns>A list of trace information.</returns>
        public static List<SimpleTrace> GetSimpleTraces(string traceSource, bool verbCheckBox, bool infoCheckBox, bool critCheckBox, bool errCheckBox, bool warCheckBox, string machineName, string activityName, int maxTraces, string searchTraces, string sortExpression, int maxDescriptionLength)
        {
            List<Trace> traces = GetTraces(traceSource, verbCheckBox, infoCheckBox, critCheckBox, errCheckBox, warCheckBox, machineName, activityName, maxTraces, searchTraces, sortExpression);

            // Each SimpleTrace wraps the Trace without copying it, so setters on the wrapper
            // change the underlying trace.
            return traces.ConvertAll<SimpleTrace>(delegate(Trace input)
            {
                return new SimpleTrace(input, maxDescriptionLength);
            });
        }

        /// <summary>
        /// Obtain trace presentation data
        /// </summary>
        /// <param name="traceSource">The source of an application's traces.</param>
        /// <param name="verbCheckBox">Show all verbose traces.</param>
        /// <param name="infoCheckBox">Show all information traces.</param>
        /// <param name="critCheckBox">Show all critical traces.</param>
        /// <param name="errCheckBox">Show all error traces.</param>
        /// <param name="warCheckBox">Show all warning traces.</param>
        /// <param name="machineName">User defined filter.</param>
        /// <param name="activityName">Activity defined filter.</param>
        /// <param name="maxTraces">Maximum number of records to return.</param>
        /// <param name="searchTraces">Application specific filter to limit cached records.</param>
        /// <param name="sortExpression">The sorting for the list.</param>
        /// <returns>A list of trace information.</returns>
        public static List<Trace> GetTraces(string traceSource, bool verbCheckBox, bool infoCheckBox, bool critCheckBox, bool errCheckBox, bool warCheckBox, string machineName, string activityName, int maxTraces, string searchTraces, string sortExpression)
        {
            List<Trace> traceList = new List<Trace>();
            try
            {
                // Null or over-long search text is treated as no search, so the cache key
                // comparison below never sees null and the plain fetch is used.
                if (searchTraces == null || searchTraces.Length > 500)
                    searchTraces = String.Empty;

                Traces traces;
                lock (_traceListSyncObject)
                {
                    // The cache is reused only while the weak target is alive and both the
                    // requested size and the search text match the ones it was built for. Any
                    // change in either refetches and replaces the cached set for every caller.
                    if (_traceList == null || _traceList.Target == null ||
                        maxTraces != _traceListSize ||
                        !searchTraces.Equals(_traceSearch))
                    {
                        if (String.IsNullOrEmpty(searchTraces))
                        {
                            traces = WebController.GetTraces(maxTraces);
                        }
                        else
                        {
                            traces = WebController.GetTraces(string.Empty, string.Empty, string.Empty, string.Empty,
                                DateTime.MinValue, searchTraces, maxTraces);
                        }
                        _traceList = new WeakReference(traces);
                        _traceListSize = maxTraces;
                        _traceSearch = searchTraces;
                    }
                    else
                    {
                        // The target is read inside the lock, right after the liveness check, so
                        // it cannot be collected between the check and this cast.
                        traces = (Traces) _traceList.Target;
                    }
                }
                traceList.AddRange(traces.TraceCollection);

                // The source is compared with Equals on the instance, so a null source throws and
                // leads to the error path.
                if (!traceSource.Equals(LocalizationHelper.GetStringResource("ANY")))
                {
                    traceList = traceList.FindAll(delegate(Trace input)
                    {
                        return (String.Compare(input.TraceSource, traceSource, true) == 0);
                    });
                }

                TraceEventType traceFilter = 0;
                if (verbCheckBox)
                    traceFilter |= TraceEventType.Verbose;

                // Ticking information also admits the start, stop, suspend and resume activity
                // events.
                if (infoCheckBox)
                    traceFilter |= (TraceEventType.Information | TraceEventType.Start | TraceEventType.Stop |
                                    TraceEventType.Suspend | TraceEventType.Resume);

                if (critCheckBox)
                    traceFilter |= (TraceEventType.Critical);

                if ((errCheckBox))
                    traceFilter |= (TraceEventType.Error);

                if (warCheckBox)
                    traceFilter |= (TraceEventType.Warning);

                traceList = ApplyFilter(traceList, traceFilter, machineName, activityName);

                if (!String.IsNullOrEmpty(sortExpression))
                {
                    //Use user specified sorting
                    Sort(traceList, sortExpression);
                }
                else
                {
                    //Use default sort expression
                    Sort(traceList, DefaultSortExpression);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // The error row is returned only when nothing was gathered before the failure;
                // otherwise the partly filtered list is returned as it stands.
                if (traceList.Count == 0)
                {
                    traceList = BuildTraceError();
                }
            }

            return traceList;
        }

        /// <summary>
        /// Obtain a specific trace.
        /// </summary>
        /// <param name="traceId">Trace unique identifier</param>
        /// <returns>Trace</returns>
        public static List<Trace> GetTrace(long traceId)
        {
            List<Trace> traceList = new List<Trace>();
            try
            {
                Trace trace = WebController.GetTraceDetails(traceId);
                // If the lookup throws, the list is still empty, so the single error row is
                // returned in its place.
                traceList.Add(trace);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                if (traceList.Count == 0)
                {
                    traceList = BuildTraceError();
                }
            }

            return traceList;
        }

        #endregion Public Methods

        #region Private members

        /// <summary>
        /// Apply the current filter to the found set.
        /// </summary>
        /// <param name="input">The current found list.</param>
        /// <param name="traceFilter">The filter to be applied.</param>
        /// <param name="machineName">User defined name of machine to be searched for.</param>
        /// <param name="activityName">User defined name of activity to be search for.</param>
        /// <returns>A list of traces after the filter has been applied.</returns>
        private static List<Trace> ApplyFilter(List<Trace> input, TraceEventType traceFilter, string machineName, string activityName)
        {
            // Null and the localized "ANY" both become empty, and empty disables the matching test
            // below.
            if (machineName == null || machineName.Equals(LocalizationHelper.GetStringResource("ANY")))
            {
                machineName = String.Empty;
            }

            if (activityName == null || activityName.Equals(LocalizationHelper.GetStringResource("ANY")))
            {
                activityName = String.Empty;
            }

            List<Trace> traceList = input.FindAll(delegate(Trace trc)
            {
                // Category must hold a TraceEventType name; any other text throws here, and the
                // exception reaches the catch in GetTraces, which returns the error row only if
                // nothing had been gathered.
                TraceEventType te = (TraceEventType)Enum.Parse(typeof(TraceEventType), trc.Category);

                //Determine filtering based upon trace categories.
                bool found = true;
                // A trace passes only when every bit of its category lies inside the filter mask.
                // With no boxes ticked the mask is zero, so no trace passes.
                if ((traceFilter & te) != te)
                    found = false;

                //Determine filtering based upon machine name
                if ((machineName.Length > 0) && (!machineName.Equals(trc.MachineName)))
                    found = false;

                // The activity filter is compared against the name with the id in brackets, so the
                // value passed in must use that combined form to match anything.
                if ((activityName.Length > 0) && (!activityName.Equals(trc.Correlation.ActivityName + "[" + trc.Correlation.ActivityId + "]")))
                    found = false;

                return found;
            });
            return traceList;
        }

        /// <summary>
        /// As the data is available in a big blob, we use the sort to present traces in timestamp order by default.
        /// </summary>
        /// <param name="col">The full list of traces</param>
        /// <param name="sortExpression">An Expression for Sorting</param>
        private static void Sort(List<Trace> col, string sortExpression)
        {
            string field;
            SortDirection direction = SortDirection.Ascending;

            int idx = sortExpression.IndexOf(' ');
            if (-1 != idx)
            {
                string direct = sortExpression.Substring(idx + 1);
                direct = direct.Trim();
                // The field is whatever precedes the trimmed direction word. For "TimeStamp DESC"
                // the direction is "DESC" and the field becomes "TIMESTAMP"; any word other than
                // DESC leaves the order ascending.
                field = sortExpression.Substring(0, sortExpression.Length - (direct.Length + 1));
                field = field.Trim().ToUpper();
                if (String.Compare(direct, "DESC", true) == 0)
                {
                    direction = SortDirection.Descending;
                }
            }
            else
            {
                // Without a space the whole expression is taken as the field name, in ascending
                // order.
                field = sortExpression.ToUpper();
            }

            // For descending order the two items are swapped before comparing, so every case below
            // only has to be written for ascending order.
            col.Sort(delegate(Trace t1, Trace t2)
            {
                // Swap Variables to support Descending Sorting
                if (direction == SortDirection.Descending)
                {
                    Trace tx = t1;
                    t1 = t2;
                    t2 = tx;
                }

                switch (field)
                {
                    case "USERNAME":
                        return String.Compare(t1.UserName, t2.UserName, true);

                    case "SOURCE":
                        return String.Compare(t1.TraceSource, t2.TraceSource, true);

                    case "CATEGORY":
                        return String.Compare(t1.Category, t2.Category, true);

                    case "MACHINENAME":
                        return String.Compare(t1.MachineName, t2.MachineName, true);

                    case "TIMESTAMP":
                    {
                        // Timestamps are kept as strings, so each comparison parses both under the
                        // current culture; an unparsable value throws out of the sort.
                        DateTime t1Time = DateTime.Parse(t1.TraceDateTime);
                        DateTime t2Time = DateTime.Parse(t2.TraceDateTime);
                        if (t1Time < t2Time)
                            return (-1);
                        if (t2Time < t1Time)
                            return 1;
                        return 0;
                    }

                    // An unknown field is reported once per comparison, not once per sort, and all
                    // items compare equal. List.Sort is not stable, so the order of the list is
                    // not guaranteed to be kept.
                    default:
                        WebController.ReportError("Invalid sort expression in trace presentation");
                        break;
                }
                return 0;
            });
        }

        /// <summary>
        /// Create a generic error message.
        /// </summary>
        /// <returns>String list with help/error message.</returns>
        private static List<string> BuildStringError()
        {
            List<string> errorList = new List<string>();
            errorList.Add(LocalizationHelper.GetStringResource("INFO_MESSAGE_13"));
            return errorList;
        }

        /// <summary>
        /// Create a generate error message of the Trace type.
        /// </summary>
        /// <returns>A list of traces with an error message.</returns>
        private static List<Trace> BuildTraceError()
        {
            List<Trace> inputList = new List<Trace>();
            // The error row carries the message in Category and an empty description, so it can be
            // shown like a normal row.
            Trace trc = new Trace();
            trc.Category = LocalizationHelper.GetStringResource("INFO_MESSAGE_13");
            trc.Description = string.Empty;
            inputList.Add(trc);
            return inputList;
        }

        #endregion Private members

        #region Private variables

        private static WeakReference _traceList;
        private static WeakReference _sourceList;
        private static WeakReference _machineList;
        private static WeakReference _activityList;
        /// <summary>
        /// -1 never equals a requested size coming from a valid request, so the first call always
        /// fetches.
        /// </summary>
        private static int _traceListSize = -1;
        private static string _traceSearch = string.Empty;
        private static readonly object _traceListSyncObject = new object();
        private static readonly object _sourceListSyncObject = new object();
        private static readonly object _machineListSyncObject = new object();
        private static readonly object _activityListSyncObject = new object();

        #endregion Private variables

        #region Additional classes

        /// <summary>
        /// Simplified view of a trace for presentation.
        /// </summary>
        public class SimpleTrace
        {
            #region Private members

            private readonly Trace _inner;
            private readonly int _maxDescriptionLength;

            #endregion Private members

            #region Public Members

            /// <summary>
            /// Create a simple view based upon trace information.
            /// </summary>
            /// <param name="inner">Trace information for the current entry.</param>
            /// <param name="maxDescriptionLength">The maximum length of a description to be presented.</param>
            public SimpleTrace(Trace inner, int maxDescriptionLength)
            {
                _inner = inner;
                _maxDescriptionLength = maxDescriptionLength;
            }

            /// <summary>
            /// The unique number name associated with the configuration trace.
            /// </summary>
            public long TraceId
            {
                get { return _inner.TraceId; }
                set { _inner.TraceId = value; }
            }
             
            /// <summary>
            /// The category name of the configuration trace.
            /// </summary>
            public string Category
            {
                get { return _inner.Category; }
                set { _inner.Category = value; }
            }

            /// <summary>
            /// The user name associated with the configuration trace.
            /// </summary>
            public string UserName
            {
                get { return _inner.UserName; }
                set { _inner.UserName = value; }
            }
            /// <summary>
            /// The source name associated with the management entity where the configuration trace originated.
            /// </summary>
            public string Source
            {
                get { return _inner.TraceSource; }
                set { _inner.TraceSource = value; }
            }
            /// <summary>
            /// the machine name associated with the management entity where the configuration trace originated.
            /// </summary>
            public string MachineName
            {
                get { return _inner.MachineName; }
                set { _inner.MachineName = value; }
            }
            /// <summary>
            /// The time associated with the configuration trace.
            /// </summary>
            public string TimeStamp
            {
                get { return _inner.TraceDateTime; }
                set { _inner.TraceDateTime = value; }
            }
            /// <summary>
            /// The description of the configuration trace.
            /// </summary>
            public string Description
            {
                get
                {
                    // The extra 3 keeps a cut from ever making the text longer: with the default
                    // 20, a description of 23 characters or fewer is shown whole, and one of 24 or
                    // more becomes its first 20 characters plus "...", 23 in all. A limit of zero
                    // or less turns truncation off.
                    if (_maxDescriptionLength > 0 && _inner.Description.Length > _maxDescriptionLength + 3)
                    {
                        return _inner.Description.Substring(0, _maxDescriptionLength) + "...";
                    }
                    return _inner.Description;                    
                }
                set { _inner.Description = value; }
            }

            #endregion Public Members
        }

        #endregion Additional classes
    }
}
