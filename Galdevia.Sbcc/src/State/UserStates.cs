/*
 * Maps each UserState to the integer status code stored for a position agent. Related states fold
 * onto one code, and unlisted states pass through as their enum value.
 */
using System;
namespace Galdevia.Sbcc.State
{
    public static class UserStates
    {
        /// <summary>
        /// Converts a UserState into an PositionAgent Status Value
        /// </summary>
        /// <param name="astate"> UserState</param>
        /// <returns>integer that represents a UserState</returns>
        public static Int32 StateToDatabaseValue(UserState astate)
        {
            switch (astate)
            {
                case UserState.Idle:
                    return 1;
                case UserState.Alerting:
                    return 2;
                case UserState.Incoming:
                    return 3;
                case UserState.BusyNA:
                    return 4;
                case UserState.Hold:
                    return 5;
                case UserState.ACW:
                    return 6;
                // All five logged-off variants collapse to status 7, so the stored value cannot
                // tell them apart.
                case UserState.LoggedOffByUser:
                case UserState.LoggedOffNoUser:
                case UserState.LoggedOffAll:
                case UserState.LoggedOffTransition:
                case UserState.LoggedOffKnowledge:
                    return 7;
                // The initial login state is stored the same as an ordinary login, as 8.
                case UserState.LoggedIn:
                case UserState.LoggedInInitial:
                    return 8;
                case UserState.Busy:
                    return 9;
                case UserState.Outgoing:
                    return 10;
                case UserState.InternalMade:
                    return 11;
                case UserState.InternalReceived:
                    return 12;
                case UserState.AvailableForHuntGroup:
                    return 13;
                case UserState.UnAvailableForHuntGroup:
                    return 14;
                // Available shares code 1 with Idle, so reading 1 back cannot distinguish them.
                case UserState.Available:
                    return 1;
                default:
                    // Unlisted states fall back to their underlying enum number, which is not
                    // checked against the codes 1 to 14 above.
                    return (Int32)astate;

            }
        }
    }
}
