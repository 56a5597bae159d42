<%@ Page Language="C#" Inherits="ZenmeNo.AboutAdmin.Admin.admin_admin" %>
<html>
<head><title>管理员列表</title></head>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundColumn DataField="AdminName" HeaderText="用户名" />
<asp:TemplateColumn HeaderText="权限"><ItemTemplate><%# GetPower(DataBinder.Eval(Container.DataItem,"AdminPower").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AdminEmail" HeaderText="邮箱" />
<asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="AdminId" DataNavigateUrlFormatString="admin_admin_edit.aspx?id={0}" />
</Columns>
</asp:DataGrid>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_admin_add.aspx">添加管理员</asp:HyperLink>
</form>
</body>
</html>
