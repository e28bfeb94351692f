<%@ Application Inherits="CCRCustomReportingService.Global" Language="C#" %>
