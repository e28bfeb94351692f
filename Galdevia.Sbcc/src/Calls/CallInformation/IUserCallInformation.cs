/*
 * Ties an agent number to one call record and to the user state that call gives the agent.
 */
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Calls.CallInformation
{
    public interface IUserCallInformation
    {
        int AgentId { get; set; }
        ICallInformation CallInformation { get; }
        UserCallState CurrentUserStateDueToThisCall {get;set;}

        IUserCallInformation GenerateClone();
        void Update(IUserCallInformation newUserCallInformation);
    }
}
