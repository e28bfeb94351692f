/*
 * Wraps a single integer threshold; the parameterless constructor leaves it at 0.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class StateAlarmThreshold
    {
        public StateAlarmThreshold(int threshold)
        {
            Threshold = threshold;
        }
        public StateAlarmThreshold()
        {

        }
        public int Threshold { get; set; }
        
    }
}
