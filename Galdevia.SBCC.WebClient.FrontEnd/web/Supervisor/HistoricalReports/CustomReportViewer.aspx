<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.CustomReportViewerPage" %>
<%@ Register TagPrefix="uc" TagName="CustomReportViewer" Src="~/Supervisor/HistoricalReports/CustomReportViewer.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<uc:CustomReportViewer ID="ReportViewer1" runat="server"></uc:CustomReportViewer>
</form>
</body>
</html>
