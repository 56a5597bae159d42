<%@ Page Language="C#" Inherits="ZenmeNo.AboutAdmin.AdminUser.admin_User_edit" %>
<html>
<head><title>编辑操作员</title></head>
<body>
<form id="Form1" runat="server">
<table id="TABLE1" runat="server">
<tr><td><asp:Label id="Label1" runat="server">姓名：</asp:Label></td><td><asp:Label id="tUserName" runat="server" /></td></tr>
<tr><td><asp:Label id="Label2" runat="server">新密码：</asp:Label></td><td><asp:TextBox id="tPassword" runat="server" TextMode="Password" /><asp:Label id="Label7" runat="server">不改请留空</asp:Label></td></tr>
<tr><td><asp:Label id="Label3" runat="server">邮箱：</asp:Label></td><td><asp:TextBox id="tUserEmail" runat="server" /></td></tr>
<tr><td><asp:Label id="Label9" runat="server">手机：</asp:Label></td><td><asp:TextBox id="tMobile" runat="server" /></td></tr>
<tr><td><asp:Label id="Label4" runat="server">银行：</asp:Label></td><td><asp:DropDownList id="tBank" runat="server" /></td></tr>
<tr><td><asp:Label id="Label8" runat="server">权限：</asp:Label></td><td><asp:DropDownList id="nUserPower" runat="server"><asp:ListItem Value="0" Selected="True">本行</asp:ListItem><asp:ListItem Value="1">全省</asp:ListItem></asp:DropDownList></td></tr>
<tr><td><asp:Label id="Label10" runat="server">是否有效：</asp:Label></td><td><asp:RadioButtonList id="rblIsValid" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">有效</asp:ListItem><asp:ListItem Value="0">停用</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td></td><td><asp:Button id="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
<asp:Label id="eid" runat="server" Visible="False" /><asp:Label id="eword" runat="server" Visible="False" /></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false">
<tr><td><asp:Label id="Label6" runat="server" /><asp:HyperLink id="HyperLink2" runat="server">继续编辑</asp:HyperLink>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_User.aspx">返回列表</asp:HyperLink></td></tr>
</table>
</form>
</body>
</html>
