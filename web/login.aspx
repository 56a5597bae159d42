<%@ Page Language="C#" Inherits="ZenmeNo.WebApp.login" %>
<%@ Register TagPrefix="uc1" TagName="UserLogin" Src="WebData/UserLogin.ascx" %>
<html>
<head><title>操作员登录</title></head>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label1" runat="server">操作员登录</asp:Label>
<uc1:UserLogin id="UserLogin1" runat="server" />
</form>
</body>
</html>
