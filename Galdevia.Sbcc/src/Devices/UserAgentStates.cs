/*
 * Tells whether a UserAgentState counts as an agent state. The five listed agent variants,
 * including the honorary one set by extension, return true; any other value returns false.
 */
namespace Galdevia.Sbcc.Devices
{
    public class UserAgentStates
    {
        public static bool IsUserAgentState(UserAgentState value)
        {
            switch (value)
            {
                case UserAgentState.EnforcedAgent:
                case UserAgentState.Agent:
                case UserAgentState.AgentSetByExtension:
                case UserAgentState.AgentSetByDirectory:
                case UserAgentState.HonoraryAgentSetByExtension:
                    return true;
                default:
                    return false;
            }
        }
    }
}
