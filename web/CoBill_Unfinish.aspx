<%@ Page Language="C#" Inherits="ZenmeNo.WebApp.CoBill_Unfinish" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="WebData/userboardMenu.ascx" %>
<html>
<head><title>本行滞压单</title></head>
<body>
<form id="Form1" runat="server">
<uc1:indexhead id="indexhead1" runat="server" />
<uc1:userboardMenu id="userboardMenu1" runat="server" />
<asp:Label id="Label5" runat="server" />
<table id="TABLE3" runat="server">
<tr><td><asp:Label id="lblHead" runat="server">本行滞压单</asp:Label></td></tr>
<tr><td><asp:DataGrid id="DataGrid" runat="server" AllowPaging="True" PageSize="10" AutoGenerateColumns="False" OnPageIndexChanged="DataGrid_Page">
<Columns>
<asp:BoundColumn DataField="tMonth" HeaderText="月份" />
<asp:BoundColumn DataField="tName" HeaderText="户名" />
<asp:TemplateColumn HeaderText="内容"><ItemTemplate><%# GetContent(DataBinder.Eval(Container.DataItem,"tId").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="银行"><ItemTemplate><%# GetDetailBank(DataBinder.Eval(Container.DataItem,"tId").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:HyperLinkColumn Text="详细" DataNavigateUrlField="tId" DataNavigateUrlFormatString="CoBill_Detail.aspx?id={0}" />
</Columns>
</asp:DataGrid></td></tr>
<tr><td><asp:Label id="lblCurrentIndex" runat="server" /> <asp:Label id="lblPageCount" runat="server" /> <asp:Label id="lblPageSize" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
