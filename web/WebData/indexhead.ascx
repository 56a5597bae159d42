<%@ Control Language="C#" Inherits="ZenmeNo.WebData.indexhead" %>
<table id="TABLE1" runat="server"><tr><td>
用户名：<asp:TextBox id="username" runat="server" />
密码：<asp:TextBox id="password" runat="server" TextMode="Password" />
<asp:DropDownList id="CookieDate" runat="server"><asp:ListItem Value="0" Selected="True">不保存</asp:ListItem></asp:DropDownList>
<asp:Button id="LoginHavier" runat="server" Text="登录" OnClick="Button1_Click" />
<asp:HyperLink id="HyperLink9" runat="server" NavigateUrl="~/login.aspx">登录页</asp:HyperLink>
</td></tr></table>
<table id="TABLE2" runat="server"><tr><td>
欢迎您，<asp:Label id="lusername" runat="server" />（<asp:Label id="lblBankName" runat="server" />）
<asp:HyperLink id="HyperLink3" runat="server" NavigateUrl="~/CoBill_Query.aspx">对账单查询</asp:HyperLink>
<asp:HyperLink id="Hyperlink5" runat="server" NavigateUrl="~/PassUpdt.aspx">修改密码</asp:HyperLink>
<asp:HyperLink id="Hyperlink1" runat="server" NavigateUrl="~/logout.aspx">退出</asp:HyperLink>
</td></tr></table>
