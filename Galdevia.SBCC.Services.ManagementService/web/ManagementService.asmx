<%@ WebService Language="C#" Class="Galdevia.SBCC.Services.ManagementService.Implementation.ManagementService, Galdevia.SBCC.Services.ManagementService" %>
