<%@ Application Inherits="Galdevia.SBCC.PrinterDiscovery.BusinessLogic.PrinterDiscoveryHost" Language="C#" %>
