<%@ Page Language="C#" Inherits="ZenmeNo.WebApp.CoBill_UnfinishSum" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="WebData/userboardMenu.ascx" %>
<html>
<head><title>全省滞压总表</title></head>
<body>
<form id="Form1" runat="server">
<uc1:indexhead id="indexhead1" runat="server" />
<uc1:userboardMenu id="userboardMenu1" runat="server" />
<asp:Label id="Label5" runat="server" />
<table id="TABLE3" runat="server">
<tr><td><asp:Label id="lblHead" runat="server">全省滞压总表</asp:Label></td></tr>
<tr><td><asp:DataGrid id="DataGrid" runat="server" AllowPaging="True" PageSize="20" AutoGenerateColumns="False" OnPageIndexChanged="DataGrid_Page">
<Columns>
<asp:BoundColumn DataField="tBankCode" HeaderText="银行代码" />
<asp:BoundColumn DataField="tName" HeaderText="银行" />
<asp:BoundColumn DataField="nUnfinish" HeaderText="滞压单量" />
</Columns>
</asp:DataGrid></td></tr>
<tr><td><asp:Label id="lblCurrentIndex" runat="server" /> <asp:Label id="lblPageCount" runat="server" /> <asp:Label id="lblPageSize" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
