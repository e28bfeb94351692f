<%@ Page Language="C#" AutoEventWireup="true" Inherits="Galdevia.SBCC.WebClient.FrontEnd.DynamicPopulate" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
