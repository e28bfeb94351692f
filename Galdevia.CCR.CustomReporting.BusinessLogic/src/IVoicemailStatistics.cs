/*
 * Holds the answered, lost and triggered voicemail call totals.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface IVoicemailStatistics
    {
        int CallsTotalAnswered { get; set; }
        int CallsTotalLost { get; set; }
        int CallsTotalTriggered { get; set; }
    }
}
