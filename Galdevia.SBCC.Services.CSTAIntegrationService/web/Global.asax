<%@ Application Inherits="Galdevia.SBCC.Services.CSTAIntegrationService.Global" Language="C#" %>
