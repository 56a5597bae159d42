<%@ Control Language="C#" Inherits="ZenmeNo.WebData.userboard_PassUpdt" %>
<table id="TABLE1" runat="server">
<tr><td><asp:Label id="Label1" runat="server">旧密码：</asp:Label></td><td><asp:TextBox id="oldpass" runat="server" TextMode="Password" /></td></tr>
<tr><td><asp:Label id="Label2" runat="server">新密码：</asp:Label></td><td><asp:TextBox id="newpass" runat="server" TextMode="Password" /></td></tr>
<tr><td><asp:Label id="Label3" runat="server">确认新密码：</asp:Label></td><td><asp:TextBox id="newpass1" runat="server" TextMode="Password" />
<asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="newpass1" ControlToCompare="newpass" ErrorMessage="两次输入的新密码不同" /></td></tr>
<tr><td></td><td><asp:Button id="ButtonPass" runat="server" Text="修改" OnClick="ButtonPass_Click" /></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false">
<tr><td>密码修改成功，<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="~/CoBill_Query.aspx">返回</asp:HyperLink></td></tr>
</table>
