/*
 * Reports whether an AgentHuntGroupState is one of the two values set by directory or by
 * membership; every other value yields false.
 */
namespace Galdevia.Sbcc.Notification
{
    public class AgentHuntGroupStates
    {
        public static bool IsAgentHuntGroup(AgentHuntGroupState value)
        {
            switch (value)
            {
                case AgentHuntGroupState.AgentHuntGroupSetByDirectory:
                case AgentHuntGroupState.AgentHuntGroupSetByMembership:
                    return true;                        
                default:
                    return false;                        
            }
        }
    }
}
