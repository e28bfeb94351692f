<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.RealtimeGraph" %>
<asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelGraphSettings" runat="server"></asp:Panel>
<asp:Label ID="lblHuntGroup" runat="server"></asp:Label>
<asp:DropDownList ID="drpHuntgroup" runat="server" OnSelectedIndexChanged="drpHuntgroup_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:Label ID="LabelStar1" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="valHuntgroup" runat="server" ControlToValidate="drpHuntgroup" InitialValue="-1"></galdevia:MandatoryFieldValidator>
<asp:Label ID="lblAgent" runat="server"></asp:Label>
<asp:DropDownList ID="drpAgent" runat="server" OnSelectedIndexChanged="drpAgent_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:Label ID="lblStatistic" runat="server"></asp:Label>
<asp:DropDownList ID="drpStatistic" runat="server" OnSelectedIndexChanged="drpStatistic_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:Label ID="LabelStar2" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="valStats" runat="server" ControlToValidate="drpStatistic" InitialValue="0"></galdevia:MandatoryFieldValidator>
<asp:Label ID="lblScope" runat="server"></asp:Label>
<asp:CheckBox ID="chkInternal" runat="server"></asp:CheckBox>
<asp:CheckBox ID="chkExternal" runat="server"></asp:CheckBox>
<asp:Label ID="lblTimeFrame" runat="server"></asp:Label>
<asp:DropDownList ID="drpTimeFrame" runat="server"></asp:DropDownList>
<asp:Label ID="lblType" runat="server"></asp:Label>
<asp:DropDownList ID="drpType" runat="server"></asp:DropDownList>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click"></asp:Button>
<asp:Button ID="btnStop" runat="server" OnClick="btnStop_Click"></asp:Button>
<asp:ValidationSummary ID="Summary" runat="server"></asp:ValidationSummary>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Image ID="imgRealtimeGraph" runat="server" Visible="false"></asp:Image>
<asp:Timer ID="tmrRealtimeGraph" runat="server" OnTick="tmrRealtimeGraph_Tick" Interval="60000" Enabled="false"></asp:Timer>
