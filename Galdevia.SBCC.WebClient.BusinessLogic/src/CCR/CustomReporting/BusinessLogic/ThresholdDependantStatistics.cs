/*
 * Declares an empty internal class that has only a default constructor and holds no state.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    class ThresholdDependantStatistics
    {
        public ThresholdDependantStatistics()
        {

        }
    }
}
