using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using Galdevia.CCR.CustomReporting.DataAccess;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using System.Globalization;
using System.Runtime.Caching;

namespace CCRCustomReportingService
{
  internal static partial class CustomReportingService
  {
    #region -- Private Static Methods --

    /// <summary>
    /// Gets all agents complex fields.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="standardParameters">The standard parameters.</param>
    /// <param name="groups">The groups.NOTE:  It is assumed that this parameter has already been
    /// validated by the caller.</param>
    /// <param name="results">The results.</param>
    /// <param name="watch">The watch.</param>
    /// <param name="culture">The culture.</param>
    private static void GetAllAgentsComplexFields(
      CCREntities context,
      StandardParameters standardParameters,
      StatisticGroups groups,
      List<vwCustomReportingAgent> results,
      Stopwatch watch,
      CultureInfo culture)
    {

      // check the cache for the named entity
      List<tblUser> agentsLookup;
      // The skills lookup is an out argument of GetLookup but is not used here; only the agents
      // lookup is needed to resolve names.
      List<tblHuntGroup> skillsLookup;
      GetLookup(context, out agentsLookup, out skillsLookup);

      // Fill the name cache for every row before any join below, because each join key reads the
      // username recorded in agentNames for the row's i3 rather than querying agentsLookup again. An entry lives
      // for m_cacheTimeToLiveMins minutes from when it is set, so names are re-read from the
      // lookup only after they expire.
      var agentNames = new Dictionary<string, object>();
      results.ForEach(x => 
        {
          // index the agents name
          object name = m_lookupCache[LOOKUP_CACHE_AGENT_NAME + x.i3];
          if (null == name) 
          {
            // cache the value
            var val = agentsLookup
              .Where(p => p.UserId == x.i3)
              .Select(p => p.Username)
              .SingleOrDefault();
            m_lookupCache.Set(LOOKUP_CACHE_AGENT_NAME + x.i3,
                  val, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
            name = val;
          }
          agentNames[LOOKUP_CACHE_AGENT_NAME + x.i3] = name;
        });

      // Each statistic group is fetched only when its flag is set in groups, so a report that asks
      // for no groups touches the database just for the lookup.
      if (groups.IsSet(StatisticGroups.AgentBasic))
      {

				// get the basic stats for the agents
				List<IBasicStatistics> basicStatistics = EntityDataAccess.GetBasicStatistics(
					standardParameters,
					StatisticGroups.AgentBasic,
					WILDCARD_TARGET_NAME,
					context);
			
				// assign the basic statistics to the agent objects
				var basic = results
					.GroupJoin(
					basicStatistics,
					x => agentNames[LOOKUP_CACHE_AGENT_NAME + x.i3],
					y => y.TargetName,
					(result, leftJoined) => new { result = result, basicStatistics = leftJoined.SingleOrDefault() });

				// GroupJoin keeps every row of results, even ones with no matching TargetName, so
				// every agent in the report gets a statistics object. SingleOrDefault in the
				// selector throws InvalidOperationException if two statistic rows share a
				// TargetName.
				foreach (var gj in basic)
				{
					// An agent with no matching row gets a new, empty statistics object, so all
					// agents in the result carry the same set of fields.
					if (null != gj.basicStatistics)
					{
						gj.result.AssignAgentBasicStatistics(gj.basicStatistics);

					}
					else
					{
						// stick an empty stats object so we don't always
						// hit the database
						gj.result.AssignAgentBasicStatistics(new BasicStatistics());
					}
				}


        // The watch is shared across all steps and is not reset, so each trace records the
        // cumulative elapsed milliseconds rather than the time of this step alone.
        m_trace.TraceEvent(TraceEventType.Verbose, 0,
          "BasicStatistics assigned to agents, time=" + watch.ElapsedMilliseconds);
      }

      // Like the basic group, "*" fetches threshold statistics for all targets in one query, and
      // they are matched to agents by username.
      if (groups.IsSet(StatisticGroups.AgentThresholdDependent))
      {
        // get the agent threshold dependant stats for the agents
        List<IThresholdDependantStatistics> thresholdDependantStatistics =
          EntityDataAccess.GetThresholdDependantStatistics(
          standardParameters,
          StatisticGroups.AgentThresholdDependent,
          WILDCARD_TARGET_NAME,
          context);

        // assign the threshold dependant statistics to the agent objects
        var th = results.GroupJoin(
          thresholdDependantStatistics,
          x => agentNames[LOOKUP_CACHE_AGENT_NAME + x.i3],
          y => y.TargetName,
          (result, leftJoined) => new { result = result, thresholdDependantStatistics = leftJoined.SingleOrDefault() });
        // Enumerating the GroupJoin runs the join. The names recorded in the fill loop are read once
        // per result row at this point, so every join uses the same keys.
        foreach (var gj in th)
        {
          if (null != gj.thresholdDependantStatistics)
          {
            gj.result.AssignAgentThresholdDependantStatistics(gj.thresholdDependantStatistics,
                                                              culture);
          }
          else
          {
            // stick an empty stats object so we don't always
            // hit the database
            gj.result.AssignAgentThresholdDependantStatistics(new ThresholdDependantStatistics(),
                                                              culture);
          }
        }

        m_trace.TraceEvent(TraceEventType.Verbose, 0,
          "ThresholdDependantStatistics assigned to agents, time=" + watch.ElapsedMilliseconds);
      }

      // Time statistics use the same fetch-all-then-join pattern, and they are formatted with
      // culture when assigned.
      if (groups.IsSet(StatisticGroups.AgentTimes))
      {
        // get the agent time related stats for the agents
        List<ITimeStatistics> timeStatistics =
          EntityDataAccess.GetTimeStatistics(
          standardParameters,
          StatisticGroups.AgentTimes,
          WILDCARD_TARGET_NAME,
          context);

        // assign the time statistics to the agent objects
        var t = results.GroupJoin(
          timeStatistics,
          x => agentNames[LOOKUP_CACHE_AGENT_NAME + x.i3],
          y => y.TargetName,
          (result, leftJoined) => new { result = result, timeStatistics = leftJoined.SingleOrDefault() });
        foreach (var gj in t)
        {
          if (null != gj.timeStatistics)
          {
            gj.result.AssignAgentTimeStatistics(gj.timeStatistics,
                                                culture);
          }
          else
          {
            // stick an empty stats object so we don't always
            // hit the database
            gj.result.AssignAgentTimeStatistics(new TimeStatistics(),
                                                culture);
          }
        }

        m_trace.TraceEvent(TraceEventType.Verbose, 0,
          "TimeStatistics assigned to agents, time=" + watch.ElapsedMilliseconds);
      }

      // Timecard statistics follow the same pattern. A duplicate TargetName in stats makes
      // SingleOrDefault throw here as well.
      if (groups.IsSet(StatisticGroups.AgentTimecard))
      {
        // get the timecard stats
        List<ITimecardStatistics> stats =
          EntityDataAccess.GetTimecardStatistics(
          standardParameters,
          StatisticGroups.AgentTimecard,
          WILDCARD_TARGET_NAME,
          context);

        var tc = results.GroupJoin
          (stats,
          x => agentNames[LOOKUP_CACHE_AGENT_NAME + x.i3],
          y => y.TargetName,
          (result, leftJoined) => new { result = result, stats = leftJoined.SingleOrDefault() });
        foreach (var gj in tc)
        {
          if (null != gj.stats)
          {
            gj.result.AssignAgentTimecardStatistics(gj.stats,
                                                    culture);
          }
          else
          {
            // stick an empty stats object so we don't always
            // hit the database
            gj.result.AssignAgentTimecardStatistics(new TimecardStatistics(),
                                                    culture);
          }
        }

        m_trace.TraceEvent(TraceEventType.Verbose, 0,
          "TimecardStatistics assigned to agents, time=" + watch.ElapsedMilliseconds);
      }

      // Interval statistics are joined by username in the same way as the groups above.
      if (groups.IsSet(StatisticGroups.AgentIntervals))
      {
        // get the interval stats for the agents
        List<IIntervalStatistics> intervalStatistics =
          EntityDataAccess.GetIntervalStatistics(
          standardParameters,
          StatisticGroups.AgentIntervals,
          WILDCARD_TARGET_NAME,
          context);

        // assign the interval statistics to the agent objects
        var i = results.GroupJoin(
          intervalStatistics,
          x => agentNames[LOOKUP_CACHE_AGENT_NAME + x.i3],
          y => y.TargetName,
          (result, leftJoined) => new { result = result, intervalStatistics = leftJoined.SingleOrDefault() });
        foreach (var gj in i)
        {
          if (null != gj.intervalStatistics)
          {
            gj.result.AssignAgentIntervalStatistics(gj.intervalStatistics,
                                                culture);
          }
          else
          {
            // stick an empty stats object so we don't always
            // hit the database
            gj.result.AssignAgentIntervalStatistics(new IntervalStatistics(),
                                                culture);
          }
        }

        m_trace.TraceEvent(TraceEventType.Verbose, 0,
          "IntervalStatistics assigned to agents, time=" + watch.ElapsedMilliseconds);
      }

      // Outgoing statistics are the last group, and they too are joined by username.
      if (groups.IsSet(StatisticGroups.AgentOutgoing))
      {
        // get the outgoing stats for the agents
        List<IOutgoingStatistics> outgoingStatistics =
          EntityDataAccess.GetOutgoingStatistics(
          standardParameters,
          StatisticGroups.AgentOutgoing,
          WILDCARD_TARGET_NAME,
          context);

        // assign the outgoing statistics to the agent objects
        var o = results.GroupJoin(
          outgoingStatistics,
          x => agentNames[LOOKUP_CACHE_AGENT_NAME + x.i3],
          y => y.TargetName,
          (result, leftJoined) => new { result = result, outgoingStatistics = leftJoined.SingleOrDefault() });
        foreach (var gj in o)
        {
          if (null != gj.outgoingStatistics)
          {
            gj.result.AssignAgentOutgoingStatistics(gj.outgoingStatistics,
                                                    culture);
          }
          else
          {
            // stick an empty stats object so we don't always
            // hit the database
            gj.result.AssignAgentOutgoingStatistics(new OutgoingStatistics(),
                                                    culture);
          }
        }

        m_trace.TraceEvent(TraceEventType.Verbose, 0,
          "OutgoingStatistics assigned to agents, time=" + watch.ElapsedMilliseconds);
      }

      // This records the total time after all requested groups have been joined; it is logged even
      // when no group was requested.
      m_trace.TraceEvent(TraceEventType.Verbose, 0,
		"vwCustomReportingAgent post join time=" + watch.ElapsedMilliseconds);
    }

  
    /// <summary>
    /// Gets the agent complex fields.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="standardParameters">The standard parameters.</param>
    /// <param name="groups">The groups.NOTE:  It is assumed that this parameter has already been
    /// validated by the caller.</param>
    /// <param name="result">The result.</param>
    /// <param name="watch">The watch.</param>
    /// <param name="culture">The culture.</param>
    private static void GetAgentComplexFields(
      CCREntities context,
      StandardParameters standardParameters,
      StatisticGroups groups,
      int id,
      ICustomReportingAgent result,
      Stopwatch watch,
      CultureInfo culture)
    {

      // check the cache for the named entity
      string loTargetID;
      // For a single agent, the lookup is loaded only on a cache miss. A cached name skips both
      // the lookup and the Set call.
      if (null == m_lookupCache[LOOKUP_CACHE_AGENT_NAME + id])
      {

        // get the lookup values - these shouldn't change at all, so spring them
        // from the cache
        List<tblUser> agentsLookup;
        List<tblHuntGroup> skillsLookup;
        // The agents lookup is used to turn id into the username that the data-access calls take
        // as the target name.
        GetLookup(context, out agentsLookup, out skillsLookup);

        // SingleOrDefault throws if two users share this UserId, and it yields null when none
        // match.
        loTargetID = agentsLookup
                .Where(p => p.UserId == id)
                .Select(p => p.Username)
                .SingleOrDefault(); ;
        // cache the value
        m_lookupCache.Set(LOOKUP_CACHE_AGENT_NAME + id,
              loTargetID, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
      }
      else
      {
        // On a cache hit the stored object is converted to string. This is the same username that
        // an earlier Set stored under this key.
        loTargetID = m_lookupCache[LOOKUP_CACHE_AGENT_NAME + id].ToString();
      }

      // Unlike the all-agents path, each group here is queried for this agent's username alone, so
      // exactly zero or one row is expected.
      if (groups.IsSet(StatisticGroups.AgentBasic))
      {

        // get the basic stats
        List<IBasicStatistics> basicStatistics =
          EntityDataAccess.GetBasicStatistics(
          standardParameters,
          StatisticGroups.AgentBasic,
          loTargetID,
          context);

        // assign basic statistics to agent object
        if ((null != basicStatistics) &&
          (1 == basicStatistics.Count))
        {
          // Exactly one row is the normal case. It is assigned directly and timed in the trace.
          result.AssignAgentBasicStatistics(basicStatistics[0]);

          m_trace.TraceEvent(TraceEventType.Verbose, 0,
            "BasicStatistics assigned to agent=" +
            id +
            ", time=" + watch.ElapsedMilliseconds);
        }
        else
          // Count not equal to 1 and at least 1 record is never
          // expected
          if ((null != basicStatistics) && (0 == basicStatistics.Count))
          {
            // stick an empty stats object so we don't always
            // hit the database
            result.AssignAgentBasicStatistics(new BasicStatistics());

          }
          else
          {

            // This is reached when the list is null or holds more than one row. Both cases stop
            // the whole request rather than reporting partial figures.
            throw new ApplicationException(
              "Unable to calculate agent basic statistics");
          }

      }

      // Threshold statistics follow the same rule: one row is assigned, zero rows give an empty
      // object, and anything else throws.
      if (groups.IsSet(StatisticGroups.AgentThresholdDependent))
      {

        // get the threshold dependant stats for the agent
        List<IThresholdDependantStatistics> thresholdDependantStatistics =
          EntityDataAccess.GetThresholdDependantStatistics(
          standardParameters,
          StatisticGroups.AgentThresholdDependent,
          loTargetID,
          context);

        // assign threshold dependant statistics to agent object
        if ((null != thresholdDependantStatistics) &&
          (1 == thresholdDependantStatistics.Count))
        {
          // Threshold statistics take culture when assigned; basic statistics above do not.
          result.AssignAgentThresholdDependantStatistics(
            thresholdDependantStatistics[0],
            culture);

          m_trace.TraceEvent(TraceEventType.Verbose, 0,
            "ThresholdDependantStatistics assigned to agent=" +
            id +
            ", time=" + watch.ElapsedMilliseconds);
        }
        else

          // Count not equal to 1 and at least 1 record is never
          // expected
          if ((null != thresholdDependantStatistics) &&
            (0 == thresholdDependantStatistics.Count))
          {

            // stick an empty stats object so we don't always
            // hit the database
            result.AssignAgentThresholdDependantStatistics(
              new ThresholdDependantStatistics(),
              culture);

          }
          else
          {

            // A null list or two or more rows for one target name ends the request here.
            throw new ApplicationException(
              "Unable to calculate agent threshold dependent statistics");
          }

      }

      // Time statistics apply the same zero-or-one rule for this agent.
      if (groups.IsSet(StatisticGroups.AgentTimes))
      {

        // get the time stats
        List<ITimeStatistics> timeStatistics =
          EntityDataAccess.GetTimeStatistics(
          standardParameters,
          StatisticGroups.AgentTimes,
          loTargetID,
          context);

        // assign time statistics to agent object
        if ((null != timeStatistics) &&
          (1 == timeStatistics.Count))
        {
          result.AssignAgentTimeStatistics(timeStatistics[0],
                                           culture);

          m_trace.TraceEvent(TraceEventType.Verbose, 0,
            "TimeStatistics assigned to agent=" +
            id +
            ", time=" + watch.ElapsedMilliseconds);
        }
        else
          if ((null != timeStatistics) &&
            (0 == timeStatistics.Count))
          {
            // stick an empty stats object so we don't always
            // hit the database
            result.AssignAgentTimeStatistics(new TimeStatistics(),
                                             culture);

          }
          else
          {
            // A null list or a count above one is treated as an error, not as missing data.
            throw new ApplicationException(
              "Unable to calculate agent time statistics");
          }

      }

      // Timecard statistics are checked with the same zero-or-one rule.
      if (groups.IsSet(StatisticGroups.AgentTimecard))
      {

        // get the agent timecard stats
        List<ITimecardStatistics> timecardStatistics =
          EntityDataAccess.GetTimecardStatistics(
          standardParameters,
          StatisticGroups.AgentTimecard,
          loTargetID,
          context);

        // assign timecard statistics to agent object
        if ((null != timecardStatistics) &&
          (1 == timecardStatistics.Count))
        {
          // The single timecard row for this username is assigned with culture.
          result.AssignAgentTimecardStatistics(timecardStatistics[0],
                                               culture);

          m_trace.TraceEvent(TraceEventType.Verbose, 0,
            "TimecardStatistics assigned to agent=" +
            id +
            ", time=" + watch.ElapsedMilliseconds);
        }
        else
          if ((null != timecardStatistics) &&
            (0 == timecardStatistics.Count))
          {
            // stick an empty stats object so we don't always
            // hit the database
            result.AssignAgentTimecardStatistics(new TimecardStatistics(),
                                                 culture);

          }
          else
          {
            throw new ApplicationException(
              "Unable to calculate agent time statistics");
          }

      }

      // Interval statistics are fetched for this agent's username only.
      if (groups.IsSet(StatisticGroups.AgentIntervals))
      {

        // get the interval stats
        List<IIntervalStatistics> intervalStatistics =
          EntityDataAccess.GetIntervalStatistics(
          standardParameters,
          StatisticGroups.AgentIntervals,
          loTargetID,
          context);

        // assign interval statistics to agent object
        if ((null != intervalStatistics) &&
          (1 == intervalStatistics.Count))
        {
          // One row means the interval figures for this agent are assigned as they are.
          result.AssignAgentIntervalStatistics(intervalStatistics[0],
                                               culture);

          m_trace.TraceEvent(TraceEventType.Verbose, 0,
            "IntervalStatistics assigned to agent=" +
            id +
            ", time=" + watch.ElapsedMilliseconds);
        }
        else
          if ((null != intervalStatistics) &&
            (0 == intervalStatistics.Count))
          {
            // stick an empty stats object so we don't always
            // hit the database
            result.AssignAgentIntervalStatistics(new IntervalStatistics(),
                                                 culture);

          }
          else
          {
            throw new ApplicationException(
              "Unable to calculate agent interval statistics");
          }

      }

      // Outgoing statistics are the final group and use the same zero-or-one rule.
      if (groups.IsSet(StatisticGroups.AgentOutgoing))
      {

        // get the outgoing stats
        List<IOutgoingStatistics> outgoingStatistics =
          EntityDataAccess.GetOutgoingStatistics(
          standardParameters,
          StatisticGroups.AgentOutgoing,
          loTargetID,
          context);

        // assign outgoing statistics to agent object
        if ((null != outgoingStatistics) &&
          (1 == outgoingStatistics.Count))
        {
          // The single outgoing row is assigned with culture and then traced with the agent id.
          result.AssignAgentOutgoingStatistics(outgoingStatistics[0],
                                               culture);

          m_trace.TraceEvent(TraceEventType.Verbose, 0,
            "OutgoingStatistics assigned to agent=" +
            id +
            ", time=" + watch.ElapsedMilliseconds);
        }
        else
          if ((null != outgoingStatistics) &&
            (0 == outgoingStatistics.Count))
          {
          // stick an empty stats object so we don't always
          // hit the database
            result.AssignAgentOutgoingStatistics(new OutgoingStatistics(),
                                                 culture);

          }
          else
          {
            // A null list or more than one outgoing row ends the request with an
            // ApplicationException.
            throw new ApplicationException(
              "Unable to calculate agent outgoing statistics");
          }
      }
    }

    #endregion -- Private Static Methods --
	}
}
