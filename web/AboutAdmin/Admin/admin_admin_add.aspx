<%@ Page Language="C#" Inherits="ZenmeNo.AboutAdmin.Admin.admin_admin_add" %>
<html>
<head><title>添加管理员</title></head>
<body>
<form id="Form1" runat="server">
<table id="TABLE1" runat="server">
<tr><td><asp:Label id="Label1" runat="server">用户名：</asp:Label></td><td><asp:TextBox id="count" runat="server" /></td></tr>
<tr><td><asp:Label id="Label2" runat="server">密码：</asp:Label></td><td><asp:TextBox id="word" runat="server" TextMode="Password" /></td></tr>
<tr><td><asp:Label id="Label3" runat="server">邮箱：</asp:Label></td><td><asp:TextBox id="email" runat="server" /></td></tr>
<tr><td><asp:Label id="Label4" runat="server">权限：</asp:Label></td><td><asp:DropDownList id="power" runat="server"><asp:ListItem Value="0" Selected="True">普通操作员</asp:ListItem><asp:ListItem Value="2">高级操作员</asp:ListItem></asp:DropDownList></td></tr>
<tr><td><asp:Label id="Label5" runat="server">管理频道：</asp:Label></td><td><asp:CheckBoxList id="managelist" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="Button1" runat="server" Text="添加" OnClick="Button1_Click" /><asp:Label id="Labelist" runat="server" Visible="False" /></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false">
<tr><td><asp:Label id="Label6" runat="server" /><asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_admin_add.aspx">继续添加</asp:HyperLink>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_admin.aspx">返回列表</asp:HyperLink></td></tr>
</table>
</form>
</body>
</html>
