<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.ReportViewerPage" %>
<%@ Register TagPrefix="uc" TagName="ReportViewer" Src="~/Supervisor/HistoricalReports/ReportViewer.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<uc:ReportViewer ID="ReportViewer1" runat="server"></uc:ReportViewer>
</form>
</body>
</html>
