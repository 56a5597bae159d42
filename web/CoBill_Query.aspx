<%@ Page Language="C#" Inherits="ZenmeNo.WebApp.CoBill_Query" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="WebData/userboardMenu.ascx" %>
<html>
<head><title>对账单查询</title></head>
<body>
<form id="Form1" runat="server">
<uc1:indexhead id="indexhead1" runat="server" />
<uc1:userboardMenu id="userboardMenu1" runat="server" />
<asp:Label id="Label5" runat="server" />
<table id="TABLE3" runat="server">
<tr><td><asp:Label id="lblHead" runat="server">对账单查询</asp:Label></td></tr>
<tr><td><asp:Label id="lblUserNo" runat="server">账号：</asp:Label><asp:TextBox id="txtUserNo" runat="server" />
<asp:Label id="lblMonth" runat="server">月份(yyyyMM)：</asp:Label><asp:TextBox id="txtMonth" runat="server" />
<asp:Button id="btnOK" runat="server" Text="查询" OnClick="ButtonOK_Click" /></td></tr>
<tr><td><asp:DataGrid id="DataGrid" runat="server" AllowPaging="True" PageSize="10" AutoGenerateColumns="False" OnPageIndexChanged="DataGrid_Page">
<Columns>
<asp:BoundColumn DataField="tMonth" HeaderText="月份" />
<asp:BoundColumn DataField="tName" HeaderText="户名" />
<asp:BoundColumn DataField="tBankName" HeaderText="银行" />
<asp:BoundColumn DataField="tCoFlag" HeaderText="标志" />
<asp:BoundColumn DataField="nBillNum" HeaderText="单数" />
<asp:BoundColumn DataField="dReplyDate" HeaderText="回执日期" />
<asp:HyperLinkColumn Text="详细" DataNavigateUrlField="tId" DataNavigateUrlFormatString="CoBill_Detail.aspx?id={0}" />
</Columns>
</asp:DataGrid></td></tr>
<tr><td><asp:Label id="lblCurrentIndex" runat="server" /> <asp:Label id="lblPageCount" runat="server" /> <asp:Label id="lblPageSize" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
