<%@ Page Language="C#" Inherits="ZenmeNo.AboutAdmin.login" %>
<html>
<head><title>管理员登录</title></head>
<body>
<form id="Form1" runat="server">
<table>
<tr><td>用户名：</td><td><asp:TextBox id="count" runat="server" /></td></tr>
<tr><td>密码：</td><td><asp:TextBox id="word" runat="server" TextMode="Password" /></td></tr>
<tr><td>验证码：</td><td><asp:TextBox id="checknum" runat="server" Columns="4" /> <img src="imagecome.aspx" alt="验证码" /></td></tr>
<tr><td></td><td><asp:Button id="Button1" runat="server" Text="登录" OnClick="Button1_Click" /></td></tr>
</table>
</form>
</body>
</html>
