<%@ Page Language="C#" Inherits="ZenmeNo.AboutAdmin.mainboard" %>
<%@ Register TagPrefix="uc1" TagName="menu" Src="../AboutAdminData/menu.ascx" %>
<html>
<head><title>后台管理</title></head>
<body>
<form id="Form1" runat="server">
<uc1:menu id="menu1" runat="server" />
<a href="logout.aspx">退出</a>
</form>
</body>
</html>
