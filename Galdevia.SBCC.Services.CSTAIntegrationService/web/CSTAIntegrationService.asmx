<%@ WebService Language="C#" Class="Galdevia.SBCC.Services.CSTAIntegrationService.Implementation.CSTAIntegrationService, Galdevia.SBCC.Services.CSTAIntegrationService" %>
