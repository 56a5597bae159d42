<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="WebData/userboardMenu.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboard_PassUpdt" Src="WebData/userboard_PassUpdt.ascx" %>
<html>
<head><title>修改密码</title></head>
<body>
<form id="Form1" runat="server">
<uc1:userboardMenu id="userboardMenu1" runat="server" />
<uc1:userboard_PassUpdt id="userboard_PassUpdt1" runat="server" />
</form>
</body>
</html>
