/*
 * Tracks a hunt group's current and previous state, when the current state began, an activity id,
 * and accumulated whole seconds in each of several service conditions. Unlike AgentState and
 * HuntGroupState, DataMember sits on the public properties. The wire names are therefore the
 * property names, and the private fields are reached only through the properties.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {


  [DataContract]
  public class HGState {

    private short activityId;
    /// <summary>
    /// Each total is an int count of seconds, so it can hold up to 2,147,483,647 seconds, about 68
    /// years.
    /// </summary>
    private int allAgentBusyTotalTimeSeconds;
    private int hgId;
    private int inServiceTotalTimeSeconds;
    private int nightServiceTotalTimeSeconds;
    private int noAgentsLoggedInTotalTimeSeconds;
    private int outOfServiceTotalTimeSeconds;
    /// <summary>
    /// PrevState and State are both serialized, so a receiver gets the last transition and not only
    /// the state now in force.
    /// </summary>
    private HGStatesEnum prevstate;
    private DateTime startDate;
    private HGStatesEnum state;
    [DataMember]
    public int AllAgentBusyTotalTimeSeconds {
      get {
        return allAgentBusyTotalTimeSeconds;
      }
      set {
        allAgentBusyTotalTimeSeconds = value;
      }
    }
    [DataMember]
    public int HGId {
      get {
        return hgId;
      }
      set {
        hgId = value;
      }
    }
    [DataMember]
    public int InServiceTotalTimeSeconds {
      get {
        return inServiceTotalTimeSeconds;
      }
      set {
        inServiceTotalTimeSeconds = value;
      }
    }
    [DataMember]
    public int NightServiceTotalTimeSeconds {
      get {
        return nightServiceTotalTimeSeconds;
      }
      set {
        nightServiceTotalTimeSeconds = value;
      }
    }
    [DataMember]
    public int NoAgentsLoggedInTotalTimeSeconds {
      get {
        return noAgentsLoggedInTotalTimeSeconds;
      }
      set {
        noAgentsLoggedInTotalTimeSeconds = value;
      }
    }
    [DataMember]
    public int OutOfServiceTotalTimeSeconds {
      get {
        return outOfServiceTotalTimeSeconds;
      }
      set {
        outOfServiceTotalTimeSeconds = value;
      }
    }
    [DataMember]
    public HGStatesEnum PrevState {
      get {
        return prevstate;
      }
      set {
        prevstate = value;
      }
    }
    [DataMember]
    public DateTime StartDate {
      get {
        return startDate;
      }
      set {
        startDate = value;
      }
    }
    [DataMember]
    public HGStatesEnum State {
      get {
        return state;
      }
      set {
        state = value;
      }
    }
    [DataMember]
    public short ActivityId {
      get {
        return activityId;
      }
      set {
        activityId = value;
      }
    }
  }
}
