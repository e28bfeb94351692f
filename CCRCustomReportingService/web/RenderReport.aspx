<%@ Page Language="C#" AutoEventWireup="false" Inherits="CCRCustomReportingService.RenderReport" %>
<%@ Register TagPrefix="ccr" Namespace="CCRCustomReportingService" Assembly="CCRCustomReportingService" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Custom Report</title>
</head>
<body>
    <form id="form1" runat="server">
        <ajax:ToolkitScriptManager ID="ScriptManagerMain" runat="server" />
        <asp:Label ID="LabelFailure" runat="server" />
        <asp:Label ID="LabelMaxRows" runat="server" />
        <asp:UpdatePanel ID="UpdatePanelEmail" runat="server">
            <ContentTemplate>
                <div id="PanelEmailButton" runat="server">
                    <ccr:RolloverImageButton ID="ButtonEmail" runat="server" OnClick="ButtonEmail_Click" />
                </div>
                <asp:Panel ID="PanelEmail" runat="server">
                    <asp:Panel ID="PanelEmailHeader" runat="server">
                        <asp:Label ID="LabelEmailReport" runat="server" />
                        <ccr:RolloverImageButton ID="ButtonCloseEmail" runat="server" />
                    </asp:Panel>
                    <asp:Panel ID="PanelEmailContent" runat="server">
                        <asp:Panel ID="PanelEmailList" runat="server">
                            <asp:Label ID="LabelEmailFailure" runat="server" />
                            <asp:ListBox ID="ListEmailAddresses" runat="server" />
                            <asp:Button ID="ButtonEmailAdd" runat="server" />
                            <asp:Button ID="ButtonEmailRemove" runat="server" />
                        </asp:Panel>
                        <asp:Label ID="LabelEmailAddress" runat="server" />
                        <asp:TextBox ID="TextBoxEmailAddress" runat="server" />
                        <asp:Label ID="LabelEmailFormat" runat="server" />
                        <asp:DropDownList ID="DropDownListEmailFormat" runat="server" />
                        <asp:TextBox ID="TextBoxEmailAddresses" runat="server" />
                        <asp:Button ID="ButtonEmailDone" runat="server" OnClick="ButtonEmailDone_Click" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Label ID="LabelHidden" runat="server" />
                <ajax:ModalPopupExtender ID="PopUpPanelEmail" runat="server" TargetControlID="LabelHidden" PopupControlID="PanelEmail" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <rsweb:ReportViewer ID="ReportViewerMain" runat="server" />
    </form>
</body>
</html>
