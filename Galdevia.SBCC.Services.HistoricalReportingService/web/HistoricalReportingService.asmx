<%@ WebService Language="C#" Class="Galdevia.SBCC.Services.HistoricalReportingService.Implementation.HistoricalReportingService, Galdevia.SBCC.Services.HistoricalReportingService" %>
