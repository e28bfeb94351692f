<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.ControlAgentFunctions" %>
<asp:Panel ID="PanelMain" runat="server"></asp:Panel>
<asp:Panel ID="PanelControl" runat="server"></asp:Panel>
<asp:Label ID="LabelAgentInstructions" runat="server"></asp:Label>
<asp:Label ID="LabelAgentName" runat="server"></asp:Label>
<asp:RadioButtonList ID="AgentControlsList" runat="server"><asp:ListItem ID="AgentControl1" runat="server"></asp:ListItem><asp:ListItem ID="AgentControl2" runat="server"></asp:ListItem><asp:ListItem ID="AgentControl3" runat="server"></asp:ListItem><asp:ListItem ID="AgentControl4" runat="server"></asp:ListItem><asp:ListItem ID="AgentControl5" runat="server"></asp:ListItem><asp:ListItem ID="AgentControl6" runat="server"></asp:ListItem><asp:ListItem ID="AgentControl7" runat="server"></asp:ListItem></asp:RadioButtonList>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Button ID="ButtonOK" runat="server"></asp:Button>
<asp:Button ID="ButtonCancel" runat="server"></asp:Button>
