<%@ Page Language="C#" AutoEventWireup="false" Inherits="CCRCustomReportingService.RenderPending" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Custom Report</title>
    <script type="text/javascript">
        // ParserErrorHandler(sender, args): the end-request handler that BasePage.RenderClientParseHandler's start-up
        // script adds to the PageRequestManager (as the web client's ParserErrorHandler.js): an async postback whose
        // answer could not be parsed is marked handled and the page is loaded again.
        function ParserErrorHandler(sender, args) {
            if (args.get_error() && args.get_error().name == "Sys.WebForms.PageRequestManagerParserErrorException") {
                args.set_errorHandled(true);
                window.location.href = window.location.href;
            }
        }
        // setContent(): called by the start-up script before it posts back through LinkViewer; shows the pending
        // message (the content block, hidden until the page's script runs).
        function setContent() {
            document.getElementById('content').style.display = 'block';
        }
        // cancelViewer(key): LinkCancel's script; asks the page method CancelViewer to cancel the report's rendering
        // (a random number as cache-buster).
        function cancelViewer(key) {
            PageMethods.CancelViewer(key, Math.floor(100000 * Math.random()));
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <ajax:ToolkitScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
        <div id="content" runat="server" style="display:none">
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
