/*
 * Declares three numbered voicemail columns and a method that fills them from
 * IVoicemailStatistics.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface ICustomReportingVoicemail
    {
        long c59 { get; set; }
        long c60 { get; set; }
        long c93 { get; set; }

        void AssignVoicemailStatistics(IVoicemailStatistics voicemailStatistics);
    }
}
