<%@ Application Inherits="Galdevia.SBCC.Services.ManagementService.Global" Language="C#" %>
