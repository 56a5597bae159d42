<%@ Page Language="C#" Inherits="ZenmeNo.AboutAdmin.AdminUser.admin_User_passedit" %>
<html>
<head><title>修改密码</title></head>
<body>
<form id="Form1" runat="server">
<table id="TABLE1" runat="server">
<tr><td><asp:Label id="Label1" runat="server">旧密码：</asp:Label></td><td><asp:TextBox id="wordo" runat="server" TextMode="Password" /></td></tr>
<tr><td><asp:Label id="Label2" runat="server">新密码：</asp:Label></td><td><asp:TextBox id="wordn" runat="server" TextMode="Password" /></td></tr>
<tr><td><asp:Label id="Label3" runat="server">确认新密码：</asp:Label></td><td><asp:TextBox id="wordnr" runat="server" TextMode="Password" /></td></tr>
<tr><td></td><td><asp:Button id="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false">
<tr><td><asp:Label id="Label6" runat="server" /><asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="../mainboard.aspx">返回</asp:HyperLink></td></tr>
</table>
</form>
</body>
</html>
