<%@ Control Language="C#" Inherits="ZenmeNo.WebData.logine" %>
<p><asp:Label id="Label1" runat="server">用户名或密码错误，或该操作员已停用。</asp:Label>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="~/login.aspx">重新登录</asp:HyperLink></p>
