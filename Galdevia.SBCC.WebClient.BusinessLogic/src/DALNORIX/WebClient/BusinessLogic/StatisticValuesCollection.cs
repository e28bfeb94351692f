namespace Galdevia.SBCC.WebClient.BusinessLogic
{
	using System;
	using System.Collections.Generic;
	using System.Web.UI.WebControls;
	using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
    using Galdevia.SBCC.Core;


	/// <summary>
	/// Helper class for StatResult.
	/// </summary>
	public class StatisticValuesCollection : List<StatResult>, ICloneable
	{
        #region Constructors

        /// <summary>
        /// Fake collection for developement only.
        /// </summary>
        /// <param name="statistics"></param>
		public StatisticValuesCollection(IEnumerable<StatResult> statistics)
		{
			// Keeps the order the source enumerates in; the items themselves are added, not
			// copies.
			this.AddRange(statistics);
		}




        /// <summary>
        /// Fake collection for developement only.
        /// </summary>
        /// <param name="requestedStatistics"></param>
		public StatisticValuesCollection(IEnumerable<StatRequest> requestedStatistics)
		{
			// generate a random collection of statistics for development purposes
			Random randomNumberGenerator = new Random();
			// One fake result is produced per request, in request order, so the output lines up
			// with the input.
			foreach(StatRequest request in requestedStatistics)
			{
				// The identifying fields are copied from the request so lookups by Find match the
				// fake data exactly as they would match real results.
				StatResult fakeStatResult = new StatResult();
				fakeStatResult.StatID = request.StatId;
				fakeStatResult.StatGroupId = request.StatGroupId;
				fakeStatResult.ParentId = request.ParentId;
				fakeStatResult.TargetId = request.TargetId;
				fakeStatResult.ViewID = request.ViewId;
				fakeStatResult.CallType = request.CallType;

				// Statistic IDs 5 and 7 get an agent state with no start date, so the time-based
				// Sort falls back to ActivityId for them.
				if ( 5 == fakeStatResult.StatID || 7 == fakeStatResult.StatID ) // current state string
				{
					// Roughly half the agents get activity 7. The rest get 1 to 5.
					if ( randomNumberGenerator.NextDouble() < 0.5 )
					{
						fakeStatResult.agState = new AgentState();
						fakeStatResult.agState.ActivityId = (short) 7;
						fakeStatResult.agState.StartDate = DateTime.MinValue;
					}
					else
					{
						fakeStatResult.agState = new AgentState();
						// The cast binds to 5, so this is 5 times a value in [0,1), truncated. For
						// example, 0.83 gives 4.15, then 4, then activity 5. The result stays
						// within 1 to 5 and never reaches 6.
						fakeStatResult.agState.ActivityId = (short) ( 1 + (int)5*randomNumberGenerator.NextDouble() );
						fakeStatResult.agState.StartDate = DateTime.MinValue;
					}
					// A new dictionary is created each time, and each key is added only once, so
					// Add cannot throw a duplicate-key exception here.
					fakeStatResult.MarkerInfo = new Dictionary<MarkerInfoType, MarkerInfo>() ;
					MarkerInfo info = new MarkerInfo() ;
					info.MarkerId = MarkerInfoType.MI_ME_ORIG_CALLID ;
					// The call ID text ranges from "0" to "99999".
					info.MarkerValue = ((int) ( 100000 * randomNumberGenerator.NextDouble() ) ).ToString() ;
					fakeStatResult.MarkerInfo.Add(info.MarkerId, info) ;
					info = new MarkerInfo() ;
					info.MarkerId = MarkerInfoType.MI_ME_CALL_CRM_ID ;
					info.MarkerValue = Guid.NewGuid() ;
					fakeStatResult.MarkerInfo.Add(info.MarkerId, info) ;
					info = new MarkerInfo() ;
					info.MarkerId = MarkerInfoType.MI_ME_CALL_SOURCE ;
					info.MarkerValue = CallSourceEnum.Recording ;
					fakeStatResult.MarkerInfo.Add(info.MarkerId, info) ;
					info = new MarkerInfo() ;
					info.MarkerId = MarkerInfoType.MI_ME_CALL_IS_CRM ;
					info.MarkerValue = 1 ;
					fakeStatResult.MarkerInfo.Add(info.MarkerId, info) ;


				}
				else if ( 6 == fakeStatResult.StatID || 8 == fakeStatResult.StatID ) // state time string
				{
					if ( randomNumberGenerator.NextDouble() < 0.5 )
					{
						fakeStatResult.agState = new AgentState();
						fakeStatResult.agState.ActivityId = (short) 7;
						fakeStatResult.agState.StartDate = DateTime.Now.Subtract(new TimeSpan(0,0,(int)(10*randomNumberGenerator.NextDouble()))) ;
					}
					else
					{
						fakeStatResult.agState = new AgentState();
						fakeStatResult.agState.ActivityId = (short) ( 1 + (int)5*randomNumberGenerator.NextDouble() );
						fakeStatResult.agState.StartDate = DateTime.Now.Subtract(new TimeSpan(0,0,(int)(10*randomNumberGenerator.NextDouble()))) ;
					}

					// About one in five of these results carries a single agent time-in-state
					// alarm.
					if ( randomNumberGenerator.NextDouble() < 0.2 )
					{
						fakeStatResult.aList = new List<AlarmStatusResult>() ;
						AlarmStatusResult alarm = new AlarmStatusResult() ;
						alarm.criticalValue = 0 ;
						// StatValue has never been set on this branch, so the alarm's current
						// value is the default of the field.
						alarm.currentValue = fakeStatResult.StatValue ;
						alarm.viewID = request.ViewId ;
						alarm.timeEnteredStatus = System.DateTime.Now ;
						alarm.alarmBehaviour = AlarmBehaviour.ABEHAVIOUR_AGENT_CALLTIME_GREATER ;
						// The second draw is independent of the first. Alarm comes out about 50%
						// of the time, warning about 25% and clear about 25%.
						if (randomNumberGenerator.NextDouble ( ) < 0.5)
						{
							alarm.currentStatus = AlarmStatus.ALARM_ALARM;
						}
						else if ( randomNumberGenerator.NextDouble ( ) < 0.5 )
						{
							alarm.currentStatus = AlarmStatus.ALARM_WARNING;
						}
						else
						{
							alarm.currentStatus = AlarmStatus.ALARM_CLEAR;
						}
						alarm.agentTimeInState = new TimeInStateAlarm ( ) ;
						alarm.agentTimeInState.huntGroupState = HGStateDatabaseEnum.HGSTATE_AGENT ;
						alarm.agentTimeInState.huntGroupID = request.ParentId ;
						alarm.agentTimeInState.agentID = request.TargetId ;
						if ( randomNumberGenerator.NextDouble() < 0.5 )
						{
							alarm.agentTimeInState.agentState = AgentStateDatabaseEnum.AGENTSTATE_WORK ;
						}
						else
						{
							alarm.agentTimeInState.agentState = AgentStateDatabaseEnum.AGENTSTATE_TALK ;
						}
						fakeStatResult.aList.Add ( alarm ) ;
					
						// The marker dictionary is only created when an alarm is made, so
						// MarkerInfo may be null on results that carry no alarm.
						fakeStatResult.MarkerInfo = new Dictionary<MarkerInfoType, MarkerInfo>() ;
						MarkerInfo info = new MarkerInfo() ;
						info.MarkerId = MarkerInfoType.MI_ME_CALLID ;
						info.MarkerValue = ((int)(100000 * randomNumberGenerator.NextDouble())).ToString() ;
						fakeStatResult.MarkerInfo.Add(info.MarkerId, info) ;

					}
				}
				else if ( 11 == fakeStatResult.StatID ) // hunt group state string
				{
					fakeStatResult.hgState = new HuntGroupState() ;
					fakeStatResult.hgState.ActivityId = (short) ( 1 + (int)5*randomNumberGenerator.NextDouble() );
					fakeStatResult.hgState.StartDate = DateTime.MinValue;
				}
				else if ( 12 == fakeStatResult.StatID ) // hunt group state time string
				{
					fakeStatResult.hgState = new HuntGroupState() ;
					fakeStatResult.hgState.ActivityId = (short) ( 1 + (int)5*randomNumberGenerator.NextDouble() );
					fakeStatResult.hgState.StartDate = DateTime.Now.Subtract(new TimeSpan(0,0,(int)(10*randomNumberGenerator.NextDouble()))) ;

					if ( randomNumberGenerator.NextDouble() < 0.2 )
					{
						fakeStatResult.aList = new List<AlarmStatusResult>() ;
						AlarmStatusResult alarm = new AlarmStatusResult() ;
						alarm.criticalValue = 0 ;
						alarm.currentValue = fakeStatResult.StatValue ;
						alarm.viewID = request.ViewId ;
						alarm.timeEnteredStatus = System.DateTime.Now ;
						alarm.alarmBehaviour = AlarmBehaviour.ABEHAVIOUR_HUNTGROUP_CALLTIME_GREATER ;
						if (randomNumberGenerator.NextDouble ( ) < 0.5)
						{
							alarm.currentStatus = AlarmStatus.ALARM_ALARM;
						}
						else if ( randomNumberGenerator.NextDouble ( ) < 0.5 )
						{
							alarm.currentStatus = AlarmStatus.ALARM_WARNING;
						}
						else
						{
							alarm.currentStatus = AlarmStatus.ALARM_CLEAR;
						}
						alarm.agentTimeInState = new TimeInStateAlarm ( ) ;
						alarm.agentTimeInState.huntGroupState = HGStateDatabaseEnum.HGSTATE_QUEUETIME ;
						alarm.agentTimeInState.huntGroupID = request.ParentId ;
						// An agent ID of zero and AGENTSTATE_NULL mark this as a hunt-group alarm
						// rather than one tied to an agent.
						alarm.agentTimeInState.agentID = 0 ;
						alarm.agentTimeInState.agentState = AgentStateDatabaseEnum.AGENTSTATE_NULL ;
						fakeStatResult.aList.Add ( alarm ) ;
					
					}
				}
				else
				{
					// Only this branch sets StatValue, to a value in [0,10). Results that carry a
					// state keep the default.
					fakeStatResult.StatValue = ((float)10*(float)randomNumberGenerator.NextDouble()) ;

					// IDs 13 and 17 carry the same four call markers that IDs 5 and 7 get.
					if ( 13 == fakeStatResult.StatID || 17 == fakeStatResult.StatID )
					{
						fakeStatResult.MarkerInfo = new Dictionary<MarkerInfoType, MarkerInfo>() ;
						MarkerInfo info = new MarkerInfo() ;
						info.MarkerId = MarkerInfoType.MI_ME_ORIG_CALLID ;
						info.MarkerValue = ((int) ( 100000 * randomNumberGenerator.NextDouble() ) ).ToString() ;
						fakeStatResult.MarkerInfo.Add(info.MarkerId, info) ;
						info = new MarkerInfo() ;
						info.MarkerId = MarkerInfoType.MI_ME_CALL_CRM_ID ;
						info.MarkerValue = Guid.NewGuid() ;
						fakeStatResult.MarkerInfo.Add(info.MarkerId, info) ;
						info = new MarkerInfo() ;
						info.MarkerId = MarkerInfoType.MI_ME_CALL_SOURCE ;
						info.MarkerValue = CallSourceEnum.Recording ;
						fakeStatResult.MarkerInfo.Add(info.MarkerId, info) ;
						info = new MarkerInfo() ;
						info.MarkerId = MarkerInfoType.MI_ME_CALL_IS_CRM ;
						info.MarkerValue = 1 ;
						fakeStatResult.MarkerInfo.Add(info.MarkerId, info) ;
					}

					// ID 3 carries a "TotalCallsAnswered" attachment with a value from 0 to 999.
					// This is the kind of attachment WeightedMean can weight by.
					if ( 3 == fakeStatResult.StatID  )
					{
						Attachment assignedValue = new Attachment () ;
						assignedValue.Name = "TotalCallsAnswered" ;
						assignedValue.Value = ((int) ( 1000 * randomNumberGenerator.NextDouble() )).ToString() ;
						fakeStatResult.Attachments = new List<Attachment>(new Attachment[]
																				{
																					assignedValue
																				});
					}
					

					// About one in twenty of these results carries a skill alarm, and that alarm
					// has no time-in-state detail.
					if ( randomNumberGenerator.NextDouble ( ) < 0.05 )
					{
						
						fakeStatResult.aList = new List<AlarmStatusResult>() ;
						AlarmStatusResult alarm = new AlarmStatusResult() ;
						alarm.criticalValue = 0 ;
						alarm.currentValue = fakeStatResult.StatValue ;
						alarm.viewID = request.ViewId ;
						alarm.timeEnteredStatus = System.DateTime.Now ;
						alarm.alarmBehaviour = AlarmBehaviour.ABEHAVIOUR_SKILL_CALLSINQ_GREATER ;
						if (randomNumberGenerator.NextDouble ( ) < 0.5 )
						{
							alarm.currentStatus = AlarmStatus.ALARM_ALARM;
						}
						else if ( randomNumberGenerator.NextDouble ( ) < 0.5 )
						{
							alarm.currentStatus = AlarmStatus.ALARM_WARNING;
						}
						else
						{
							alarm.currentStatus = AlarmStatus.ALARM_CLEAR;
						}
						alarm.agentTimeInState = null ;
						fakeStatResult.aList.Add ( alarm ) ; 

					}
				}

				this.Add(fakeStatResult);
			}
		}



		/// <summary>
		/// Create a default StatisticValuesCollection.
		/// </summary>
		public StatisticValuesCollection()
		{
		}


		/// <summary>
		/// Selects the hunt group statistics in the provided collection that
		/// have the provided statistic ID and belong to the provided hunt groups.
		/// </summary>
		/// <param name="statistics"></param>
		/// <param name="statId"></param>
		/// <param name="huntGroups"></param>
		public StatisticValuesCollection(IList<StatResult> statistics, int statId, HuntGroupCollection huntGroups)
		{
			// All three filters must pass. A result is kept only when its ID matches, it belongs
			// to the hunt-group stat group, and its target is one of the given hunt groups. Input
			// order is preserved.
			foreach (var statistic in statistics)
			{
				if (statistic.StatID != statId)
					continue;

				if (statistic.StatGroupId != StatGroup.STGROUP_HUNT_GRP)
					continue;

				if (huntGroups.Find(statistic.TargetId) == null)
					continue;

				this.Add(statistic);
			}
		}

		/// <summary>
		/// Selects the agent statistics in the provided collection that
		/// have the provided statistic ID and belong to the provided agents.
		/// </summary>
		/// <param name="statistics"></param>
		/// <param name="statId"></param>
		/// <param name="agents"></param>
		public StatisticValuesCollection(IList<StatResult> statistics, int statId, AgentCollection agents)
		{
			// This is the same filter as the hunt-group constructor, but it applies to the agent
			// stat group and the agent collection.
			foreach (var statistic in statistics)
			{
				if (statistic.StatID != statId)
					continue;

				if (statistic.StatGroupId != StatGroup.STGROUP_AGENT)
					continue;

				if (agents.Find(statistic.TargetId) == null)
					continue;

				this.Add(statistic);
			}
		}

		/// <summary>
		/// Selects the statistics in the provided collection that
		/// have the provided statistic ID.
		/// </summary>
		/// <param name="statistics"></param>
		/// <param name="statId"></param>
		public StatisticValuesCollection(IList<StatResult> statistics, int statId)
		{
			foreach (var statistic in statistics)
			{
				if (statistic.StatID != statId)
					continue;

				this.Add(statistic);
			}
		}

        #endregion
        
		


		/// <summary>
		/// Get the collection hash.
		/// </summary>
		/// <returns></returns>
		public string GetHash()
		{
			// The hash is computed from the serialized contents, so two collections holding the
			// same items in a different order produce different hashes.
			return ObjectContractSerializer<StatisticValuesCollection>.GetHash(this);
		}


		/// <summary>
		/// Relies on comparing orders of items within the two sets.
		/// </summary>
		/// <param name="collection">the statistic values collection</param>
		/// <returns>a boolean</returns>
		public bool Equals(StatisticValuesCollection collection)
		{
			// check the count first
			if (collection.Count != this.Count)
			{
				return false;
			}

			// check that they all have the same values in the same order using hash

			// get the hash of the current set
			if (this.GetHash().Equals(collection.GetHash()))
			{
				return true;
			}

			return false;
		}


		/// <summary>
		/// Relies on comparing orders of items within the two sets.
		/// </summary>
		/// <param name="collection">the statistic values collection</param>
		/// <param name="collectionHash">hash of the collection</param>
		/// <param name="currentHash">hash of the current set</param>
		/// <returns>a boolean</returns>
		public bool Equals(StatisticValuesCollection collection, string collectionHash, out string currentHash)
		{
			// get the hash of the current set
			currentHash = this.GetHash();

			// check the count first
			if (collection.Count != this.Count)
			{
				return false;
			}

			// check that they all have the same values in the same order using hash
			if (currentHash.Equals(collectionHash))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Finds the statistic with the provided statistic ID, group, target and parent.
		/// </summary>
		/// <param name="statId"></param>
		/// <param name="targetGroupId"></param>
		/// <param name="targetId"></param>
		/// <param name="parentId"></param>
		/// <returns></returns>
		public StatResult Find(int statId, StatGroup targetGroupId, int targetId, int parentId )
		{
			// Returns the first match or null. If duplicates share all four keys, the later ones
			// are never returned.
			StatResult currentSkillStatistic = this.Find(
				delegate(StatResult current)
				{
					return current.StatID == statId
						   && current.StatGroupId == targetGroupId
						   && current.TargetId == targetId
						   && current.ParentId == parentId;
				}
			);
			return currentSkillStatistic;
		}


		/// <summary>
		/// Get the sum of the statistic values.
		/// </summary>
		/// <returns></returns>
		public float Sum()
		{
			// An empty collection sums to 0.
			float returnValue = 0F;
			foreach (var statistic in this)
			{
				returnValue += statistic.StatValue;
			}

			return returnValue;
		}

		/// <summary>
		/// Get mean statistic.
		/// </summary>
		/// <returns></returns>
		public float Mean()
		{
			float returnValue = this.Sum();
			// Dividing is skipped for one item, where the sum already equals the mean, and for
			// zero items, where the result stays 0 rather than NaN.
			if (this.Count > 1)
			{
				returnValue /= this.Count;
			}

			return returnValue;
		}

		/// <summary>
		/// Get weighted mean statistic.
		/// </summary>
		/// <returns></returns>
		public float WeightedMean(List<string> weightingAttachmentNames)
		{
			float totalValue = 0F;
			float totalWeight = 0F;
			// The first result decides the mode for the whole collection. If it has a matching
			// attachment, weighting is used. If not, hadAttachment becomes false and every later
			// result is added unweighted.
			bool? hadAttachment = null;
			foreach (StatResult statResult in this)
			{
				if (hadAttachment == null || hadAttachment == true)
				{
					// Only the first matching attachment on each result counts. A result whose
					// Attachments is null will throw here.
					foreach (Attachment statAttachment in statResult.Attachments)
					{
						if (weightingAttachmentNames.Contains(statAttachment.Name))
						{
							// For example, values 2 and 4 with weights 10 and 30 give (20 + 120) /
							// 40 = 3.5.
							totalValue += float.Parse(statAttachment.Value) * statResult.StatValue;
							totalWeight += float.Parse(statAttachment.Value);
							hadAttachment = true;
							break;
						}
					}
				}

				// Once weighting is on, a later result with no matching attachment contributes
				// nothing to the value or the weight, but it still counts toward Count.
				if (hadAttachment == null) hadAttachment = false;
				if (!(bool)hadAttachment)
				{
					totalValue += statResult.StatValue;
				}
			}

			// With a total weight of 0, the weighted sum is divided by Count instead. An empty
			// collection returns 0.
			if (this.Count >= 1)
			{
				if ((bool)hadAttachment && totalWeight != 0)
				{
					totalValue /= totalWeight;
				}
				else totalValue /= this.Count;
			}

			return totalValue;
		}

		/// <summary>
		/// Get minimum statistic.
		/// </summary>
		/// <returns></returns>
		public float Min()
		{
			// An empty collection returns float.MaxValue, not 0.
			float returnValue = float.MaxValue;
			foreach (StatResult statistic in this)
			{
				if (statistic.StatValue < returnValue)
				{
					returnValue = statistic.StatValue;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Get maximum statistic.
		/// </summary>
		/// <returns></returns>
		public float Max()
		{
			// An empty collection returns float.MinValue, not 0.
			float returnValue = float.MinValue;
			foreach (StatResult statistic in this)
			{
				if (statistic.StatValue > returnValue)
				{
					returnValue = statistic.StatValue;
				}
			}

			return returnValue;
		}


		/// <summary>
		/// Sort by name, but group members of the provided activities together.
		/// </summary>
		/// <param name="activityGrouping"></param>
		/// <param name="targetNames"></param>
		public void Sort(List<int> activityGrouping, Dictionary<int, string> targetNames)
		{
			// The comparer is passed straight to List.Sort, which is not stable, so items that
			// compare as 0 may come out in any order.
			this.Sort(
				delegate(StatResult one, StatResult two)
				{

					// The activity grouping applies only when both items carry an agent state.
					// Otherwise they are compared by name only.
					if (one.agState != null && two.agState != null)
					{
						// if either is in the list of activities to group by
						if (activityGrouping.Contains(one.agState.ActivityId)
							|| activityGrouping.Contains(two.agState.ActivityId))
						{
							// if both items are in the activity list compare based on the order of the activity list
							if (activityGrouping.Contains(one.agState.ActivityId)
								&& activityGrouping.Contains(two.agState.ActivityId))
							{
								int oneActivityIndex = activityGrouping.IndexOf(one.agState.ActivityId);
								int twoActivityIndex = activityGrouping.IndexOf(two.agState.ActivityId);
								// An earlier position in activityGrouping returns 1, so that
								// activity sorts later. The grouping list is applied in reverse
								// order.
								if (oneActivityIndex < twoActivityIndex)
								{
									return 1;
								}
								else if (oneActivityIndex > twoActivityIndex)
								{
									return -1;
								}
								else
								{
									// if they are the same activity then look at the name
                                    if (targetNames.ContainsKey(one.TargetId) && targetNames.ContainsKey(two.TargetId))
                                    {
                                        return String.Compare(targetNames[one.TargetId], targetNames[two.TargetId]);
                                    }
                                    else
                                    {
                                        // return 0 if cannot compare
                                        return 0;
                                    }
								}
							}
							else
							{
								// check if one is in the activity list and the other isnt
								if (activityGrouping.Contains(one.agState.ActivityId) && !activityGrouping.Contains(two.agState.ActivityId))
								{
									// An item in a grouped activity sorts after every item that is
									// not in one.
									return 1;
								}
								else
								{
									return -1;
								}
							}
						}

						// if neither item is in the activity list compare the name (to make activityMembers group together)
                        if (targetNames.ContainsKey(one.TargetId) && targetNames.ContainsKey(two.TargetId))
                        {
                            return String.Compare(targetNames[one.TargetId], targetNames[two.TargetId]);
                        }
                        else
                        {
                            // return 0 if cannot compare
                            return 0;
                        }
					}

                    // If either target has no name entry, the items compare as equal and their
                    // relative order is unspecified.
                    if (targetNames.ContainsKey(one.TargetId) && targetNames.ContainsKey(two.TargetId))
                    {
					    return String.Compare(targetNames[one.TargetId], targetNames[two.TargetId]);
                    }
                    else
                    {
                        // return 0 if cannot compare
                        return 0;
                    }
   
				}
			);
		}

        /// <summary>
        /// Sort by state start time.
        /// </summary>
        /// <param name="direction"></param>
        public void Sort(SortDirection direction)
        {
            this.Sort(
                delegate(StatResult one, StatResult two)
                {
                    // Swapping the arguments reverses every branch below, including the StatValue
                    // fallback.
                    if (SortDirection.Descending == direction)
                    {
                        StatResult swap = one;
                        one = two;
                        two = swap;
                    }

                    if (one.agState != null && two.agState != null)
                    {
                        // When ascending, later start dates sort first. A start date of
                        // DateTime.MinValue means no start date, and those items are compared by
                        // ActivityId instead.
                        if (DateTime.MinValue != one.agState.StartDate && DateTime.MinValue != two.agState.StartDate)
                        {
                            if (one.agState.StartDate < two.agState.StartDate)
                            {
                                return 1;

                            }
                            else if (one.agState.StartDate > two.agState.StartDate)
                            {
                                return -1;
                            }

                            return 0;
                        }
                        else
                        {
                            // no start date - sort by ActivityId
                            if (one.agState.ActivityId < two.agState.ActivityId)
                            {
                                return -1;
                            }
                            else if (one.agState.ActivityId > two.agState.ActivityId)
                            {
                                return 1;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }

                    // This branch is reached only when at least one item has no agent state.
                    if (one.hgState != null && two.hgState != null)
                    {
                        if (DateTime.MinValue != one.hgState.StartDate && DateTime.MinValue != two.hgState.StartDate)
                        {
                            if (one.hgState.StartDate < two.hgState.StartDate)
                            {
                                return 1;

                            }
                            else if (one.hgState.StartDate > two.hgState.StartDate)
                            {
                                return -1;
                            }

                            return 0;
                        }
                        else
                        {
                            // no start date - sort by ActivityId
                            if (one.hgState.ActivityId < two.hgState.ActivityId)
                            {
                                return -1;
                            }
                            else if (one.hgState.ActivityId > two.hgState.ActivityId)
                            {
                                return 1;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }

                    // no state - sort by StatValue
                    if (one.StatValue < two.StatValue)
                    {
                        return -1;
                    }
                    else if (one.StatValue > two.StatValue)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            );
        }


        #region ICloneable
        /// <summary>
		/// Support Object.Clone()
		/// </summary> 
		/// <returns></returns>
		public Object Clone()
		{
			StatisticValuesCollection clonedCollection = new StatisticValuesCollection();
			foreach ( StatResult statResult in this )
			{
				// Each item is copied through a serialization round trip, so the clone shares no
				// references with the source.
				StatResult clonedStatResult = ObjectContractSerializer<StatResult>.DeepClone(statResult) ;
				if ( null != clonedStatResult )
				{
					clonedCollection.Add(clonedStatResult) ;
				}
				else
				{
					// The exception is thrown on the first item that cannot be copied, and the
					// partial clone is discarded.
					throw new System.ApplicationException ( "Unable to deep clone" ) ;
				}
			}
			return clonedCollection;
		}

		/// <summary>
		/// Support typed Object.Clone()
		/// </summary>
		/// <returns></returns>
		public StatisticValuesCollection DeepClone()
		{
			// The cast always succeeds because Clone always builds a StatisticValuesCollection.
			return (StatisticValuesCollection) this.Clone();
		}
		#endregion
	}
}
