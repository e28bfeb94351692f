namespace CCRCustomReportingService
{
}
