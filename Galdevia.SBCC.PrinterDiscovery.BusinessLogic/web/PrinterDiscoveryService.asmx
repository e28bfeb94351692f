<%@ WebService Language="C#" Class="Galdevia.SBCC.PrinterDiscovery.BusinessLogic.PrinterDiscoveryService, Galdevia.SBCC.PrinterDiscovery.BusinessLogic" %>
