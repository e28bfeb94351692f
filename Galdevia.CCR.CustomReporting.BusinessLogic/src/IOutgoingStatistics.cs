/*
 * Carries the outgoing call count for one named target.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface IOutgoingStatistics
    {
        string TargetName { get; set; }

        int CallsOutgoing { get; set; }
    }
}
