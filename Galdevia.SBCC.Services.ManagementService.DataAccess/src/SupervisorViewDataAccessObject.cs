/*
 * Moves supervisor views, their threshold and talk-time settings, per-state thresholds, the
 * statistics catalogue and per-view statistic parameters between business entities and stored
 * procedures on one call-data database. Every public method follows the same shape: check an
 * object argument for null where there is one, build an array of named input parameters, then call
 * the shared DatabaseAccessBlockManager through ExecuteScalar, ExecuteNonQuery or ExecuteReader.
 * Reader methods walk each result row and copy its columns into a new entity through
 * DatabaseAccessUtility.GetValue, taking 16-bit columns as short before turning them into int or
 * enum properties. The manager is the only state shared between calls, and the class imposes no
 * call order; most methods are keyed by a view identifier, the value SupervisorView carries as
 * ViewId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
    /// <summary>
    /// Holds no per-call state beyond the manager field, so one instance can serve repeated calls;
    /// each call builds its own parameter array and, for reads, its own reader and result list.
    /// </summary>
    public class SupervisorViewDataAccessObject
    {
        /// <summary>
        /// Assigned once in the constructor and never reassigned; every stored-procedure call in
        /// the class goes through this one manager.
        /// </summary>
        private readonly DatabaseAccessBlockManager database;

        public SupervisorViewDataAccessObject()
        {
            // Every method of this instance runs against the database selected by this key; no
            // other constructor is offered, so pointing the class at another database means
            // changing this string.
            database = new DatabaseAccessBlockManager("CallData ConnectionString");
        }

        /// <summary>
        /// Saves a supervisor view and returns the procedure's scalar result as an int. ViewId is
        /// sent together with every other field, so how the row is matched or created is decided
        /// inside the procedure from that identifier.
        /// </summary>
        public int SetSupervisorView(SupervisorView supervisorView)
        {
            if (supervisorView == null)
            {
                throw new ArgumentNullException("supervisorView", "Supervisor view object cannot be null");
            }

            // The boolean flags travel as Byte parameters, and the two alarm-viewer enums are cast
            // to short for Int16 parameters; GetSupervisorViews reads those enums back as short,
            // so an enum member with value 2 is written as 2 and comes back as the same member.
            var parameters = new[]
            {
                new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, supervisorView.ViewId),
                new DatabaseSPParameter("supervisorID", DbType.Int32, ParameterDirection.Input, supervisorView.SupervisorId),
                new DatabaseSPParameter("name", DbType.String, ParameterDirection.Input, 50, supervisorView.Name),
                new DatabaseSPParameter("enableAlarms", DbType.Byte, ParameterDirection.Input, supervisorView.EnableAlarms),
                new DatabaseSPParameter("isDefault", DbType.Byte, ParameterDirection.Input, supervisorView.IsDefault),
                new DatabaseSPParameter("hasSubTotal", DbType.Byte, ParameterDirection.Input, supervisorView.HasSubTotal),
                new DatabaseSPParameter("hasTotal", DbType.Byte, ParameterDirection.Input, supervisorView.HasTotal),
                new DatabaseSPParameter("topAlarmViewerTypeID", DbType.Int16, ParameterDirection.Input, (short)supervisorView.TopAlarmViewerType),
                new DatabaseSPParameter("bottomAlarmViewerTypeID", DbType.Int16, ParameterDirection.Input, (short)supervisorView.BottomAlarmViewerType),
            };

            // Convert.ToInt32 accepts whichever numeric type the scalar arrives as and turns a
            // null result into 0, so a zero here cannot be told apart from an empty result by this
            // value alone.
            int result = Convert.ToInt32(database.ExecuteScalar("spManagementServiceSetSupervisorView", parameters));

            return result;
        }

        /// <summary>
        /// Returns every view the procedure lists for one supervisor, in the order the rows arrive;
        /// a supervisor with no views yields an empty list rather than null.
        /// </summary>
        public List<SupervisorView> GetSupervisorViews(int supervisorId)
        {
            var parameters = new[]
            {
                new DatabaseSPParameter("supervisorId", DbType.Int32, ParameterDirection.Input, supervisorId)
            };

            var supervisorViews = new List<SupervisorView>();

            // The using block disposes the reader even when a column mapping throws; the exception
            // then leaves the method and the partly filled list is dropped.
            using (IDataReader reader = database.ExecuteReader("spManagementServiceGetSupervisorViews", parameters))
            {
                while (reader.Read())
                {
                    var supervisorView = new SupervisorView();
                    // Each column is looked up by name and passed through
                    // DatabaseAccessUtility.GetValue with its target type before the cast, so
                    // these strings must match the procedure's result columns exactly.
                    supervisorView.ViewId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ViewID"]);
                    supervisorView.SupervisorId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["SupervisorID"]);
                    supervisorView.Name = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Name"]);
                    supervisorView.EnableAlarms = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["EnableAlarms"]);
                    supervisorView.IsDefault = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IsDefault"]);
                    supervisorView.HasSubTotal = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasSubTotal"]);
                    supervisorView.HasTotal = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasTotal"]);
                    // The viewer type is taken as short first and only then converted to
                    // AlarmViewerType, mirroring the short cast SetSupervisorView uses when it
                    // writes the same column.
                    supervisorView.TopAlarmViewerType = (AlarmViewerType)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["TopAlarmViewerTypeID"]);
                    supervisorView.BottomAlarmViewerType = (AlarmViewerType)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["BottomAlarmViewerTypeID"]);

                    supervisorViews.Add(supervisorView);
                }
            }

            return supervisorViews;
        }

        /// <summary>
        /// Writes the ASA and lost-call thresholds and the talk-time limits of one view, keyed by
        /// viewSettings.ViewId; a null argument is rejected before any database call.
        /// </summary>
        public void SetSupervisorViewSettings(ViewSettings viewSettings)
        {
            if(viewSettings == null)
            {
                throw new ArgumentNullException("viewSettings", "Supervisor view settings object cannot be null");
            }

            // The int-valued thresholds and talk times are sent as Int16 parameters, so they must
            // fit in 16 bits; GetSupervisorViewSettings reads the same columns back as short.
            var parameters = new[]
            {
                new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, viewSettings.ViewId),
                new DatabaseSPParameter("aSAThreshold", DbType.Int16, ParameterDirection.Input, viewSettings.ASAThreshold),
                new DatabaseSPParameter("lostcallThreshold", DbType.Int16, ParameterDirection.Input, viewSettings.LostCallThreshold),
                new DatabaseSPParameter("allAgentsBusyAlarm", DbType.Boolean, ParameterDirection.Input, false),
                new DatabaseSPParameter("noAgentsLoggedOnAlarm", DbType.Boolean, ParameterDirection.Input, false),
                new DatabaseSPParameter("minTalkTime", DbType.Int16, ParameterDirection.Input, viewSettings.MinTalkTime),
                new DatabaseSPParameter("maxTalkTime", DbType.Int16, ParameterDirection.Input, viewSettings.MaxTalkTime),
            };

            database.ExecuteNonQuery("spManagementServiceSetSupervisorViewSettings", parameters);
        }

        /// <summary>
        /// Reads the settings of one view. Only the first row is used, and when the procedure
        /// returns none the caller receives the freshly constructed ViewSettings with whatever
        /// defaults its constructor sets, never null, so ViewId on the result need not equal
        /// viewId.
        /// </summary>
        public ViewSettings GetSupervisorViewSettings(int viewId)
        {
            var viewSettings = new ViewSettings();

            var parameters = new[]
            {
                new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, viewId)
            };

            using (IDataReader reader = database.ExecuteReader("spManagementServiceGetSupervisorViewSettings", parameters))
            {
                // A single if rather than a loop: any rows after the first are ignored, and the
                // reader is disposed with them unread.
                if(reader.Read())
                {
                    viewSettings.ViewId = (int) DatabaseAccessUtility.GetValue(typeof(int), reader["ViewId"]);
                    // Each of these columns is 16-bit; casting to short and then to int widens
                    // without loss, so a stored 20 becomes an ASAThreshold of 20.
                    viewSettings.ASAThreshold = (int) ((short)DatabaseAccessUtility.GetValue(typeof(short), reader["ASAThreshold"]));
                    viewSettings.LostCallThreshold = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["LostcallThreshold"]));
                    viewSettings.MinTalkTime = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["MinTalkTime"]));
                    viewSettings.MaxTalkTime = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["MaxTalkTime"]));
                }
            }

            return viewSettings;
        }

        /// <summary>
        /// Stores one agent-state threshold for a view. StateId is sent as the agentActivity
        /// parameter and StateThreshold as activityThreshold, and GetViewSettingsStateThreshold
        /// reads them back from the AgentActivityID and ActivityThreshold columns.
        /// </summary>
        public void SetViewSettingsStateThreshold(int viewId, ViewSettingsStateThreshold agentStateThreshold)
        {
            if (agentStateThreshold == null)
            {
                throw new ArgumentNullException("agentStateThreshold", "View settings state threshold object cannot be null");
            }

            // viewId comes from the separate argument, not from the threshold object, so one
            // object can be stored against several views by repeated calls.
            var parameters = new[]
            {
                new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, viewId),
                new DatabaseSPParameter("agentActivity", DbType.Int16, ParameterDirection.Input, agentStateThreshold.StateId),
                new DatabaseSPParameter("activityThreshold", DbType.Int16, ParameterDirection.Input, agentStateThreshold.StateThreshold),
            };

            database.ExecuteNonQuery("spManagementServiceSetViewSettingsStateThreshold", parameters);
        }

        /// <summary>
        /// Same shape as SetViewSettingsStateThreshold but writes through its own HG procedure with
        /// stateID and stateThreshold as parameter names; one ViewSettingsStateThreshold type
        /// carries both kinds, so callers must pick the method that matches the list the object
        /// belongs to.
        /// </summary>
        public void SetViewSettingsHGStateThreshold(int viewId, ViewSettingsStateThreshold queueStateThreshold)
        {
            if (queueStateThreshold == null)
            {
                throw new ArgumentNullException("queueStateThreshold", "View settings state threshold object cannot be null");
            }

            // StateId and StateThreshold go as Int16 here as well, so both must fit in 16 bits.
            var parameters = new[]
            {
                new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, viewId),
                new DatabaseSPParameter("stateID", DbType.Int16, ParameterDirection.Input, queueStateThreshold.StateId),
                new DatabaseSPParameter("stateThreshold", DbType.Int16, ParameterDirection.Input, queueStateThreshold.StateThreshold),
            };

            database.ExecuteNonQuery("spManagementServiceSetViewSettingsHGStateThreshold", parameters);
        }

        /// <summary>
        /// Returns all agent-state thresholds stored for one view; a view without any yields an
        /// empty list, not null.
        /// </summary>
        public List<ViewSettingsStateThreshold> GetViewSettingsStateThreshold(int viewId)
        {
            var viewSettingsStateThresholds = new List<ViewSettingsStateThreshold>();

            var parameters = new[]
            {
                new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, viewId)
            };

            using (IDataReader reader = database.ExecuteReader("spManagementServiceGetViewSettingsStateThreshold", parameters))
            {
                while (reader.Read())
                {
                    var viewSettingsStateThreshold = new ViewSettingsStateThreshold();
                    // This mapping reads AgentActivityID and ActivityThreshold, while
                    // GetViewSettingsHGStateThreshold fills the same two properties from StateID
                    // and StateThreshold; each method's strings must stay aligned with its own
                    // procedure's columns.
                    viewSettingsStateThreshold.StateId = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["AgentActivityID"]));
                    viewSettingsStateThreshold.StateThreshold = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["ActivityThreshold"]));
                    viewSettingsStateThresholds.Add(viewSettingsStateThreshold);
                }
            }

            return viewSettingsStateThresholds;
        }

        /// <summary>
        /// HG counterpart of GetViewSettingsStateThreshold: same parameter, same result shape,
        /// different procedure and column names.
        /// </summary>
        public List<ViewSettingsStateThreshold> GetViewSettingsHGStateThreshold(int viewId)
        {
            var viewSettingsStateThresholds = new List<ViewSettingsStateThreshold>();

            var parameters = new[]
            {
                new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, viewId)
            };

            using (IDataReader reader = database.ExecuteReader("spManagementServiceGetViewSettingsHGStateThreshold", parameters))
            {
                while (reader.Read())
                {
                    var viewSettingsStateThreshold = new ViewSettingsStateThreshold();
                    viewSettingsStateThreshold.StateId = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["StateID"]));
                    viewSettingsStateThreshold.StateThreshold = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["StateThreshold"]));
                    viewSettingsStateThresholds.Add(viewSettingsStateThreshold);
                }
            }

            return viewSettingsStateThresholds;
        }

        /// <summary>
        /// Loads the whole statistics catalogue with no filter. SortOrder is not read here, so it
        /// keeps the StatLookup default; only GetStatLookupView fills it.
        /// </summary>
        public List<StatLookup> GetStatLookup()
        {
            var statLookups = new List<StatLookup>();

            // The procedure takes no arguments, so null is passed in place of a parameter array.
            using (IDataReader reader = database.ExecuteReader("spManagementServiceGetStatLookup", null))
            {
                while (reader.Read())
                {
                    var statLookup = new StatLookup();
                    // StatID is stored as a 16-bit column and widened to int; StatGroups, read
                    // just below, goes through short into the StatGroup enum the same way.
                    statLookup.StatId = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatID"]));
                    statLookup.StatName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["StatName"]);
                    statLookup.StatGroup = (StatGroup)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatGroups"]));
                    statLookup.HasScope = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasScope"]);
                    statLookup.ScopeDefaultInternal = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["ScopeDefaultInternal"]);
                    statLookup.ScopeDefaultExternal = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["ScopeDefaultExternal"]);
                    statLookup.HasASAThreshold = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasASAThreshold"]);
                    statLookup.HasGOSThreshold = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasGOSThreshold"]);
                    statLookup.HasAlarms = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasAlarms"]);
                    statLookup.AlarmType = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["AlarmType"]));
                    statLookup.AlarmThresholdMinimum = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["AlarmThresholdMinimum"]));
                    statLookup.AlarmThresholdMaximum = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["AlarmThresholdMaximum"]));
                    statLookup.HasStateAlarms = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasStateAlarms"]);
                    statLookup.HasExtendedInformation = (bool) DatabaseAccessUtility.GetValue(typeof (bool), reader["HasExtendedInformation"]);
                    statLookup.TotalType = (TotalType) ((short) DatabaseAccessUtility.GetValue(typeof (bool), reader["TotalTypeId"]));
                    statLookup.HasScopeOverflowed = (bool) DatabaseAccessUtility.GetValue(typeof (bool), reader["HasScopeOverflowed"]);
                    statLookup.ScopeDefaultOverflowed = (bool) DatabaseAccessUtility.GetValue(typeof (bool), reader["ScopeDefaultOverflowed"]);
                    statLookup.IsPercentage = (bool) DatabaseAccessUtility.GetValue(typeof (bool), reader["IsPercentage"]);
                    statLookup.HelpFile = (string) DatabaseAccessUtility.GetValue(typeof (string), reader["HelpFile"]);
                    statLookup.IsFloatingPoint = (bool) DatabaseAccessUtility.GetValue(typeof (bool), reader["IsFloatingPoint"]);
                    statLookup.HelpId = (int) ((short) DatabaseAccessUtility.GetValue(typeof (short), reader["HelpID"]));
                    statLookup.HasTalkThresholds = (bool) DatabaseAccessUtility.GetValue(typeof (bool), reader["HasTalkThresholds"]);
                    // AlarmGroups is cast to the same StatGroup enum as StatGroups, so both
                    // columns share one set of enum values.
                    statLookup.AlarmGroup = (StatGroup) ((short) DatabaseAccessUtility.GetValue(typeof (short), reader["AlarmGroups"]));
                    statLookup.IsTimespan = (bool) DatabaseAccessUtility.GetValue(typeof (bool), reader["IsTimespan"]);
                    statLookups.Add(statLookup);
                }
            }

            return statLookups;
        }

        /// <summary>
        /// Returns the statistics attached to one component of one view. The mapping matches
        /// GetStatLookup column for column except that SortOrder is also read, so a column added to
        /// one list normally needs the same line in the other.
        /// </summary>
        public List<StatLookup> GetStatLookupView(int viewId, int viewComponent)
        {
            var statLookups = new List<StatLookup>();

            // viewComponent is an int but travels as Int16, so component numbers passed here must
            // fit in 16 bits.
            var parameters = new[]
            {
                new DatabaseSPParameter("viewId", DbType.Int32, ParameterDirection.Input, viewId),
                new DatabaseSPParameter("viewComponent", DbType.Int16, ParameterDirection.Input, viewComponent)
            };

            using (IDataReader reader = database.ExecuteReader("spManagementServiceGetStatLookupView", parameters))
            {
                while (reader.Read())
                {
                    var statLookup = new StatLookup();
                    statLookup.StatId = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatID"]));
                    statLookup.StatName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["StatName"]);
                    statLookup.StatGroup = (StatGroup)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatGroups"]));
                    // SortOrder is read as a full int, unlike the 16-bit columns around it,
                    // matching the Int32 sortOrder parameter that SetStatLookupView writes.
                    statLookup.SortOrder = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["SortOrder"]);
                    statLookup.HasScope = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasScope"]);
                    statLookup.ScopeDefaultInternal = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["ScopeDefaultInternal"]);
                    statLookup.ScopeDefaultExternal = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["ScopeDefaultExternal"]);
                    statLookup.HasASAThreshold = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasASAThreshold"]);
                    statLookup.HasGOSThreshold = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasGOSThreshold"]);
                    statLookup.HasAlarms = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasAlarms"]);
                    statLookup.AlarmType = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["AlarmType"]));
                    statLookup.AlarmThresholdMinimum = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["AlarmThresholdMinimum"]));
                    statLookup.AlarmThresholdMaximum = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["AlarmThresholdMaximum"]));
                    statLookup.HasStateAlarms = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasStateAlarms"]);
                    statLookup.HasExtendedInformation = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasExtendedInformation"]);
                    statLookup.TotalType = (TotalType)((short)DatabaseAccessUtility.GetValue(typeof(bool), reader["TotalTypeId"]));
                    statLookup.HasScopeOverflowed = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasScopeOverflowed"]);
                    statLookup.ScopeDefaultOverflowed = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["ScopeDefaultOverflowed"]);
                    statLookup.IsPercentage = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IsPercentage"]);
                    statLookup.HelpFile = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["HelpFile"]);
                    statLookup.IsFloatingPoint = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IsFloatingPoint"]);
                    statLookup.HelpId = (int)((short)DatabaseAccessUtility.GetValue(typeof(short), reader["HelpID"]));
                    statLookup.HasTalkThresholds = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HasTalkThresholds"]);
                    statLookup.AlarmGroup = (StatGroup) ((short) DatabaseAccessUtility.GetValue(typeof(short), reader["AlarmGroups"]));
                    statLookup.IsTimespan = (bool) DatabaseAccessUtility.GetValue(typeof (bool), reader["IsTimespan"]);
                    statLookups.Add(statLookup);
                }
            }

            return statLookups;
        }

        /// <summary>
        /// Writes the link between one view component and statistic statId together with its
        /// sortOrder through the bridge procedure; GetStatLookupView later returns that position as
        /// SortOrder.
        /// </summary>
        public void SetStatLookupView(int viewId, int viewComponent, int statId, int sortOrder)
        {
            // Here statId is sent as Int32 and viewComponent as Int16; the three key values must
            // match those later given to DeleteStatLookupView to reach the same link.
            var parameters = new[]
            {
                new DatabaseSPParameter("viewId", DbType.Int32, ParameterDirection.Input, viewId),
                new DatabaseSPParameter("viewComponent", DbType.Int16, ParameterDirection.Input, viewComponent),
                new DatabaseSPParameter("statId", DbType.Int32, ParameterDirection.Input, statId),
                new DatabaseSPParameter("sortOrder", DbType.Int32, ParameterDirection.Input, sortOrder)
            };

            database.ExecuteNonQuery("spManagementServiceSetStatLookupViewBridge", parameters);
        }

        /// <summary>
        /// Removes the link written by SetStatLookupView for the same viewId, viewComponent and
        /// statId; sortOrder plays no part in finding it.
        /// </summary>
        public void DeleteStatLookupView(int viewId, int viewComponent, int statId)
        {
            var parameters = new[]
            {
                new DatabaseSPParameter("viewId", DbType.Int32, ParameterDirection.Input, viewId),
                new DatabaseSPParameter("viewComponent", DbType.Int16, ParameterDirection.Input, viewComponent),
                new DatabaseSPParameter("statId", DbType.Int32, ParameterDirection.Input, statId)
            };

            database.ExecuteNonQuery("[spManagementServiceDestroyStatLookupViewBridge]", parameters);
        }

        /// <summary>
        /// Writes one named parameter for a statistic on a view component; the keys are taken from
        /// the StatParameter itself, and a null argument is rejected before any database call.
        /// </summary>
        public void SetStatParameter(StatParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter", "Supervisor object cannot be null");
            }

            // The name parameter is declared with size 30 and the value with size 50; StatId and
            // ViewComponentId go as Int16, so both must fit in 16 bits for this call.
            var parameters = new[]
            {
                new DatabaseSPParameter("viewid", DbType.Int32, ParameterDirection.Input, parameter.ViewId),
                new DatabaseSPParameter("viewComponent", DbType.Int16, ParameterDirection.Input, parameter.ViewComponentId),
                new DatabaseSPParameter("statId", DbType.Int16, ParameterDirection.Input, parameter.StatId),
                new DatabaseSPParameter("name", DbType.String, ParameterDirection.Input, 30, parameter.ParameterName),
                new DatabaseSPParameter("value", DbType.String, ParameterDirection.Input, 50, parameter.ParameterValue),
            };

            database.ExecuteNonQuery("spManagementServiceSetStatParameters", parameters);
        }

        /// <summary>
        /// Returns every named parameter stored for one statistic on one view component; each row
        /// becomes a StatParameter carrying its keys back, and no match yields an empty list.
        /// </summary>
        public List<StatParameter> GetStatParameters(int viewId, int viewComponent, int statId)
        {
            var statParameters = new List<StatParameter>();
            var parameters = new[]
            {
                new DatabaseSPParameter("viewId", DbType.Int32, ParameterDirection.Input, viewId),
                new DatabaseSPParameter("viewComponent", DbType.Int16, ParameterDirection.Input, viewComponent),
                new DatabaseSPParameter("statId", DbType.Int16, ParameterDirection.Input, statId),
            };

            // As in the other readers, the using block releases the reader even when a row fails
            // to map, and the exception discards the partial list.
            using (IDataReader reader = database.ExecuteReader("spManagementServiceGetStatParameters", parameters))
            {
                while (reader.Read())
                {
                    var statParameter = new StatParameter();
                    statParameter.ViewId = (int) DatabaseAccessUtility.GetValue(typeof (int), reader["ViewID"]);
                    // ViewComponent and StatId are 16-bit columns widened to int, the reverse of
                    // the Int16 parameters SetStatParameter sends.
                    statParameter.ViewComponentId = (int) ((short) DatabaseAccessUtility.GetValue(typeof (short), reader["ViewComponent"]));
                    statParameter.StatId = (int) ((short) DatabaseAccessUtility.GetValue(typeof (short), reader["StatId"]));
                    statParameter.ParameterName = (string) DatabaseAccessUtility.GetValue(typeof (string), reader["ParameterName"]);
                    statParameter.ParameterValue = (string) DatabaseAccessUtility.GetValue(typeof (string), reader["ParameterValue"]);
                    statParameters.Add(statParameter);
                }
            }

            return statParameters;
        }
    }
}
