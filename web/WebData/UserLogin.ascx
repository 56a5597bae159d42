<%@ Control Language="C#" Inherits="ZenmeNo.WebData.UserLogin" %>
<table>
<tr><td>用户名：</td><td><asp:TextBox id="username" runat="server" /></td></tr>
<tr><td>密码：</td><td><asp:TextBox id="password" runat="server" TextMode="Password" /></td></tr>
<tr><td></td><td><asp:RadioButtonList id="CookieDate" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="True">不保存</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td></td><td><asp:Button id="LoginHavier" runat="server" Text="登录" OnClick="LoginHavier_Click" />
<asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="~/index.aspx">返回首页</asp:HyperLink></td></tr>
</table>
