<%@ Page Language="C#" Inherits="ZenmeNo.WebApp.logine" %>
<%@ Register TagPrefix="uc1" TagName="logine" Src="WebData/logine.ascx" %>
<html>
<head><title>登录失败</title></head>
<body>
<form id="Form1" runat="server">
<asp:Label id="Label1" runat="server">操作员登录</asp:Label>
<uc1:logine id="logine1" runat="server" />
</form>
</body>
</html>
