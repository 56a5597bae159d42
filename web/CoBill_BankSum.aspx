<%@ Page Language="C#" Inherits="ZenmeNo.WebApp.CoBill_BankSum" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="WebData/userboardMenu.ascx" %>
<html>
<head><title>各行回执率</title></head>
<body>
<form id="Form1" runat="server">
<uc1:indexhead id="indexhead1" runat="server" />
<uc1:userboardMenu id="userboardMenu1" runat="server" />
<asp:Label id="Label5" runat="server" />
<table id="TABLE3" runat="server">
<tr><td><asp:Label id="lblHead" runat="server">各行回执率</asp:Label></td></tr>
<tr><td><asp:Label id="lblUserNo" runat="server">标志：</asp:Label>
<asp:RadioButtonList id="rblCoFlag" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
<asp:ListItem Value="" Selected="True">全部</asp:ListItem><asp:ListItem Value="首次">首次</asp:ListItem><asp:ListItem Value="补发">补发</asp:ListItem>
</asp:RadioButtonList>
<asp:Label id="lblMonth" runat="server">月份(yyyyMM)：</asp:Label><asp:TextBox id="txtMonth" runat="server" />
<asp:Button id="btnOK" runat="server" Text="统计" OnClick="ButtonOK_Click" /></td></tr>
<tr><td><asp:DataGrid id="DataGrid" runat="server" AllowPaging="True" PageSize="20" AutoGenerateColumns="False" OnPageIndexChanged="DataGrid_Page">
<Columns>
<asp:BoundColumn DataField="tName" HeaderText="银行" />
<asp:BoundColumn DataField="nCoNum" HeaderText="对账单量" />
<asp:TemplateColumn HeaderText="回执量"><ItemTemplate><%# GetReplyNum(DataBinder.Eval(Container.DataItem,"tBankCode").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="回执率"><ItemTemplate><%# GetReplyRate(DataBinder.Eval(Container.DataItem,"tBankCode").ToString()) %></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid></td></tr>
<tr><td><asp:Label id="lblCurrentIndex" runat="server" /> <asp:Label id="lblPageCount" runat="server" /> <asp:Label id="lblPageSize" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
