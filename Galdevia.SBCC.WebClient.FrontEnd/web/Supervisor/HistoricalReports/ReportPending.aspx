<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.ReportPending" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title>
<script type="text/javascript" src="../../ParserErrorHandler.js"></script>
<script type="text/javascript">
// setContent(): called by the start-up script before it posts back through LinkViewer; shows the pending message
// (the content block, hidden until the page's script runs).
function setContent() {
  document.getElementById('content').style.display = 'block';
}
// cancelViewer(guid): LinkCancel's script; asks the page method CancelViewer to cancel the report's generation
// (a random number as cache-buster).
function cancelViewer(guid) {
  PageMethods.CancelViewer(guid, Math.floor(100000 * Math.random()));
}
</script></head>
<body>
<form id="form1" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true"></ajaxToolkit:ToolkitScriptManager>
<div ID="content" runat="server" style="display:none">
<asp:Panel ID="PanelMain" runat="server">
<asp:Label ID="LabelPending" runat="server"></asp:Label>
<asp:Label ID="LabelRecall" runat="server"></asp:Label>
<asp:Label ID="LabelCancelled" runat="server" style="display:none"></asp:Label>
<asp:LinkButton ID="LinkCancel" runat="server"></asp:LinkButton>
<asp:Image ID="ImageSpinner" runat="server"></asp:Image>
<asp:LinkButton ID="LinkViewer" runat="server" OnClick="LinkViewer_Click"></asp:LinkButton>
</asp:Panel>
</div>
</form>
</body>
</html>
