<%@ WebService Language="C#" Class="CCRCustomReportingService.CustomReporting, CCRCustomReportingService" %>
