/*
 * Declares a contract for adding one agent, with the outcome passed back through a ref integer.
 */
using Galdevia.Sbcc.Rtce;

namespace Galdevia.Sbcc.Rtce
{
    public interface IRealTimeDataPump
    {
        void AddAgent(Galdevia.Sbcc.Rtce.Objects.Agent AgentData, ref int returnValue);
    }
}
