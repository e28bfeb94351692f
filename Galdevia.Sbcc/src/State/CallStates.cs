/*
 * Translates call states between four forms: the CallState enum, a lowercase name, an integer
 * database code, and that code written as a decimal string. It also folds call states into the
 * coarser UserState. Each method is a standalone switch with no shared state, so the tables must
 * be kept in step by hand. The name methods cover codes 1 to 28 without 15, while the enum methods
 * also cover 30 and 31. Unmatched input falls through to an empty string, 0 or Unknown.
 */
using System;

namespace Galdevia.Sbcc.State
{
    /// <summary>  This class represents the possible states of a call. </summary>
    public static class CallStates
    {
        /// <summary>  This method be used to map a call state to the corresponding state of a use of a hunt group or other. </summary>
        public static UserState StateToUserState(CallState state)
        {
             // Alerting, announcement, queueing, ringback, seized, transfer-return and waiting
             // states map to Alerting. The held, holding and parked states, their reminders and
             // FreeRingback map to Hold. Listening, whispering, coaching, dialling and recording
             // map to Busy.
             switch (state)
             {
                case CallState.Alerting: return UserState.Alerting;
                case CallState.AlertingAnnouncement: return UserState.Alerting;
                // CallListen, WhisperPage and CoachingIntrusion all report Busy, so the three
                // cannot be told apart at the UserState level.
                case CallState.CallListen: return UserState.Busy;
                case CallState.WhisperPage: return UserState.Busy;
                case CallState.CoachingIntrusion: return UserState.Busy;
                // Clearing and all three connected variants return Unknown, the same value as the
                // default branch, so a caller cannot tell them apart from an unmapped state.
                case CallState.Clearing: return UserState.Unknown;
                case CallState.Connected: return UserState.Unknown;
                case CallState.ConnectedAnnouncement: return UserState.Unknown;
                case CallState.ConnectedBlind: return UserState.Unknown;
                case CallState.Dialling: return UserState.Busy;
                case CallState.ExternalRerouting: return UserState.Outgoing;
                // FreeRingback is grouped with the held states, not with RingBack, which maps to
                // Alerting.
                case CallState.FreeRingback: return UserState.Hold;
                case CallState.Held: return UserState.Hold;
                case CallState.HeldAtCO: return UserState.Hold;
                case CallState.HeldForConference: return UserState.Hold;
                case CallState.HeldForTransfer: return UserState.Hold;
                case CallState.Holding: return UserState.Hold;
                case CallState.HoldReminder: return UserState.Hold;
                case CallState.Parked: return UserState.Hold;
                case CallState.ParkReminder: return UserState.Hold;
                // Every queueing variant reports Alerting, like RingBack and Seized.
                case CallState.Queueing: return UserState.Alerting;
                case CallState.QueueingAlerting: return UserState.Alerting;
                case CallState.QueueingAnnouncement: return UserState.Alerting;
                case CallState.Recording: return UserState.Busy;
                case CallState.RingBack: return UserState.Alerting;
                case CallState.Seized: return UserState.Alerting;
                case CallState.TransferReturn: return UserState.Alerting;
                case CallState.VoicemailRingback: return UserState.Alerting;
                case CallState.WaitingAnnouncement: return UserState.Alerting;
                // WaitingForLine and ExternalRerouting are the only states that map to Outgoing.
                case CallState.WaitingForLine: return UserState.Outgoing;
                // Any CallState not listed, including Unknown, yields UserState.Unknown.
                default: return UserState.Unknown;
             }
        } 

        /// <summary>  Mapping from call state names to a datbase representation of a subset of CallStates. </summary>
        public static string StateToDatabaseEncoding(string astate)
        {
            // The switch compares strings ordinally, so only exact lowercase names without
            // separators match. For example, "heldatco" gives "6", while "HeldAtCO" or "held at
            // co" gives an empty string. A null name matches no case and also gives an empty
            // string.
            switch (astate)
            {

                // Each name returns the same code that StateToName maps back to that name:
                // "alerting" gives "8", and 8 gives "alerting". Edits must be made in both
                // methods.
                case "alerting":
                    {
                        return "8";
                    }
                case "clearing":
                    {
                        return "19";
                    }
                case "connected":
                    {
                        return "2";
                    }
                case "dialling":
                    {
                        return "10";
                    }
                // The name is spelled "ringback", matching what StateToName returns for 16, so the
                // two methods round-trip.
                case "ringback":
                    {
                        return "16";
                    }
                case "seized":
                    {
                        return "9";
                    }
                case "voicemailringback":
                    {
                        return "22";
                    }
                // 3.07.0024 - new states
                case "held":
                    {
                        return "3";
                    }
                case "alertingannouncement":
                    {
                        return "24";
                    }
                case "calllisten":
                    {
                        return "21";
                    }
                case "connectedannouncement":
                    {
                        return "26";
                    }
                case "waitingannouncement":
                    {
                        return "27";
                    }
                case "connectedblind":
                    {
                        return "13";
                    }
                case "externalrerouting":
                    {
                        return "20";
                    }
                case "freeringback":
                    {
                        return "23";
                    }
                case "heldatco":
                    {
                        return "6";
                    }
                case "heldforconference":
                    {
                        return "5";
                    }
                case "heldfortransfer":
                    {
                        return "4";
                    }
                case "holding":
                    {
                        return "1";
                    }
                case "holdreminder":
                    {
                        return "7";
                    }
                case "parked":
                    {
                        return "17";
                    }
                case "parkreminder":
                    {
                        return "11";
                    }
                case "queueing":
                    {
                        return "18";
                    }
                case "queueingalerting":
                    {
                        return "28";
                    }
                case "queueingannouncement":
                    {
                        return "25";
                    }
                case "recording":
                    {
                        return "14";
                    }
                case "transferreturn":
                    {
                        return "12";
                    }
            }

            // No name here yields "30" or "31". WhisperPage and CoachingIntrusion have no
            // lowercase name in this table and reach their codes only through the CallState
            // overloads.
            return "";
        }

        /// <summary>  Mapping from a integer datbase representation to a call state name. </summary>
        public static String StateToName(int astate)
        {
            // Inverse of the name-to-code table. Codes 1 to 14 and 16 to 28 return a lowercase
            // name, while 15, 29, 30, 31 and anything else return an empty string.
            switch (astate)
            {
                case 8:
                    {
                        return "alerting";
                    }
                case 19:
                    {
                        return "clearing";
                    }
                case 2:
                    {
                        return "connected";
                    }
                case 10:
                    {
                        return "dialling";
                    }
                case 16:
                    {
                        return "ringback";
                    }
                case 9:
                    {
                        return "seized";
                    }
                case 22:
                    {
                        return "voicemailringback";
                    }
                // 3.07.0024 - new states
                case 3:
                    {
                        return "held";
                    }
                case 24:
                    {
                        return "alertingannouncement";
                    }
                case 21:
                    {
                        return "calllisten";
                    }
                case 26:
                    {
                        return "connectedannouncement";
                    }
                case 27:
                    {
                        return "waitingannouncement";
                    }
                case 13:
                    {
                        return "connectedblind";
                    }
                case 20:
                    {
                        return "externalrerouting";
                    }
                case 23:
                    {
                        return "freeringback";
                    }
                case 6:
                    {
                        return "heldatco";
                    }
                case 5:
                    {
                        return "heldforconference";
                    }
                case 4:
                    {
                        return "heldfortransfer";
                    }
                case 1:
                    {
                        return "holding";
                    }
                case 7:
                    {
                        return "holdreminder";
                    }
                case 17:
                    {
                        return "parked";
                    }
                case 11:
                    {
                        return "parkreminder";
                    }
                case 18:
                    {
                        return "queueing";
                    }
                case 28:
                    {
                        return "queueingalerting";
                    }
                case 25:
                    {
                        return "queueingannouncement";
                    }
                case 14:
                    {
                        return "recording";
                    }
                case 12:
                    {
                        return "transferreturn";
                    }
            }

            // Codes 30 and 31, which StateToCallState accepts, come back empty here, so going from
            // code to name can lose a state that the enum path keeps.
            return "";
        }

        /// <summary>  Mapping from a integer datbase representation to an enumerated call state. </summary>
        public static CallState StateToCallState(int astate)
        {
            // Decodes the integer stored for a call state, using the same codes that
            // StateToDatabaseEncoding and StateToDatabaseEncodingInt produce. For example, 6 gives
            // HeldAtCO and 1 gives Holding.
            switch (astate)
            {
                // Connected is 2 and Holding is 1. The codes follow neither enum nor alphabetical
                // order, so each one must be looked up rather than inferred from its position.
                case 8: return CallState.Alerting;
                case 19: return CallState.Clearing;
                case 2: return CallState.Connected;
                case 10: return CallState.Dialling;
                case 16: return CallState.RingBack;
                case 9: return CallState.Seized;
                case 22: return CallState.VoicemailRingback;
                // 3.07.0024 - new states
                case 3: return CallState.Held;
                case 24: return CallState.AlertingAnnouncement;
                case 21: return CallState.CallListen;
                case 30: return CallState.WhisperPage;

                // 3.2.008 - new state - coach / intrude
                case 31: return CallState.CoachingIntrusion;

                // 3.2.008 - new state - speak
                case 26: return CallState.ConnectedAnnouncement; 

                case 27: return CallState.WaitingAnnouncement;
                case 13: return CallState.ConnectedBlind;
                case 20: return CallState.ExternalRerouting;
                case 23: return CallState.FreeRingback;
                case 6: return CallState.HeldAtCO;
                case 5: return CallState.HeldForConference;
                case 4: return CallState.HeldForTransfer;
                case 1: return CallState.Holding;
                case 7: return CallState.HoldReminder;
                case 17: return CallState.Parked;
                case 11: return CallState.ParkReminder;
                case 18: return CallState.Queueing;
                case 28: return CallState.QueueingAlerting;
                case 25: return CallState.QueueingAnnouncement;
                case 14: return CallState.Recording;
                case 12: return CallState.TransferReturn;
            }

            // Code 15, code 0 (which StateToDatabaseEncodingInt returns for unmapped states) and
            // any other unlisted code decode to Unknown.
            return CallState.Unknown;
        }

        /// <summary>  Mapping from a enumerated call state to database representation as an integer string. </summary>
        public static string StateToDatabaseEncoding(CallState astate)
        {
            // String form of the same 29 mappings that StateToCallState decodes. For each mapped
            // state, parsing the returned string and passing it to StateToCallState gives back the
            // original state.
            switch (astate)
            {
                case CallState.Alerting: return "8";
                case CallState.Clearing: return "19";
                case CallState.Connected: return "2";
                case CallState.Dialling: return "10";
                case CallState.RingBack: return "16";
                case CallState.Seized: return "9";
                case CallState.VoicemailRingback: return "22";                
                // 3.07.0024 - new states
                case CallState.Held: return "3";                
                case CallState.AlertingAnnouncement: return "24";
                case CallState.CallListen: return "21";
                case CallState.WhisperPage:
                    return "30";
                // 3.2.008 - new state - coach / intrude
                case CallState.CoachingIntrusion:
                    return "31";
                // Code 26 is also what the name table gives for "connectedannouncement", so this
                // state's string and name forms agree.
                case CallState.ConnectedAnnouncement:
                    // 3.2.008 - use same state for both listen and speak
                    return "26";

                case CallState.ConnectedBlind: return "13";
                case CallState.ExternalRerouting: return "20";
                case CallState.FreeRingback: return "23";
                case CallState.HeldAtCO: return "6";
                case CallState.HeldForConference: return "5";
                case CallState.HeldForTransfer: return "4";
                case CallState.Holding: return "1";
                case CallState.HoldReminder: return "7";
                case CallState.Parked: return "17";
                case CallState.ParkReminder: return "11";
                case CallState.Queueing: return "18";
                case CallState.QueueingAlerting: return "28";
                case CallState.QueueingAnnouncement: return "25";
                case CallState.WaitingAnnouncement: return "27";
                case CallState.Recording: return "14";
                case CallState.TransferReturn: return "12";
            }

            // CallState.Unknown and any unlisted value return an empty string, the same result the
            // name overload gives for an unknown name.
            return "";
        }

        /// <summary>  Mapping from a enumerated call state to database representation as an integer value. </summary>
        public static int StateToDatabaseEncodingInt(CallState astate)
        {
            // Same table as the string overload, but as integers; the two must stay identical, so
            // Recording is "14" there and 14 here.
            switch (astate)
            {
                case CallState.Alerting: return 8;
                case CallState.Clearing: return 19;
                case CallState.Connected: return 2;
                case CallState.Dialling: return 10;
                case CallState.RingBack: return 16;
                case CallState.Seized: return 9;
                case CallState.VoicemailRingback: return 22;
                // 3.07.0024 - new states
                case CallState.Held: return 3;
                case CallState.AlertingAnnouncement: return 24;
                case CallState.CallListen: return 21;
                case CallState.WhisperPage: return 30;

                // 3.2.008 - new state - coach / intrude
                case CallState.CoachingIntrusion:
                    return 31;

                // 3.2.008 - use same state for both listen and speak
                case CallState.ConnectedAnnouncement: return 26;

                case CallState.ConnectedBlind: return 13;
                case CallState.ExternalRerouting: return 20;
                case CallState.FreeRingback: return 23;
                case CallState.HeldAtCO: return 6;
                case CallState.HeldForConference: return 5;
                case CallState.HeldForTransfer: return 4;
                case CallState.Holding: return 1;
                case CallState.HoldReminder: return 7;
                case CallState.Parked: return 17;
                case CallState.ParkReminder: return 11;
                case CallState.Queueing: return 18;
                case CallState.QueueingAlerting: return 28;
                case CallState.QueueingAnnouncement: return 25;
                case CallState.WaitingAnnouncement: return 27;
                case CallState.Recording: return 14;
                case CallState.TransferReturn: return 12;
            }

            // 0 is not a code that any mapping in this class uses, so StateToCallState turns it
            // back into Unknown.
            return 0;
        }
    }
}
