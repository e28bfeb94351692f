<%@ Page Language="C#" AutoEventWireup="false" Inherits="CCRCustomReportingService.RenderPending" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Custom Report</title>
</head>
<body>
    <form id="form1" runat="server">
        <ajax:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <div id="content" runat="server">
            <asp:Panel ID="PanelMain" runat="server">
                <asp:Label ID="LabelPending" runat="server" />
                <asp:Label ID="LabelCancelled" runat="server" style="display:none" />
                <asp:Image ID="ImageSpinner" runat="server" ImageUrl="~/Images/spinner.gif" />
                <asp:LinkButton ID="LinkCancel" runat="server" />
                <asp:LinkButton ID="LinkViewer" runat="server" OnClick="LinkViewer_Click" />
            </asp:Panel>
        </div>
    </form>
</body>
</html>
