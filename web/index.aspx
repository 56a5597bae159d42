<%@ Page Language="C#" Inherits="ZenmeNo.index" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="WebData/userboardMenu.ascx" %>
<html>
<head><title>对账单查询</title></head>
<body>
<form id="Form1" runat="server">
<uc1:indexhead id="indexhead1" runat="server" />
<uc1:userboardMenu id="userboardMenu2" runat="server" />
</form>
</body>
</html>
