/*
 * Describes the call counters reported for one target named by TargetName; ICustomReportingSystem
 * takes an instance as its input for basic statistics.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface IBasicStatistics
    {
        string TargetName { get; set; }
        int CallsTotal { get; set; }
        int CallsCustomer { get; set; }
        int CallsPresented { get; set; }
        int CallsAnswered { get; set; }
        int CallsLost { get; set; }
        int CallsRefused { get; set; }
        int CallsRoutedToVoicemail { get; set; }
        int CallsOverflowAnswered { get; set; }
        int CallsOverflowLost { get; set; }
        int CallsRoutedToOther { get; set; }
        int CallsTransferred { get; set; }
    }
}
