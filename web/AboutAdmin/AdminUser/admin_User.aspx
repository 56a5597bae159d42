<%@ Page Language="C#" Inherits="ZenmeNo.AboutAdmin.AdminUser.admin_User" %>
<html>
<head><title>操作员列表</title></head>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundColumn DataField="tUserName" HeaderText="姓名" />
<asp:TemplateColumn HeaderText="权限"><ItemTemplate><%# GetPower(DataBinder.Eval(Container.DataItem,"nUserPower").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="tBankName" HeaderText="银行" />
<asp:BoundColumn DataField="nIsValid" HeaderText="有效" />
<asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="tId" DataNavigateUrlFormatString="admin_User_edit.aspx?id={0}" />
</Columns>
</asp:DataGrid>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_User_add.aspx">添加操作员</asp:HyperLink>
</form>
</body>
</html>
