<%@ Control Language="C#" Inherits="ZenmeNo.WebData.CoBillDetail" %>
<table id="TABLE3" runat="server">
<tr><td colspan="4"><asp:Label id="lblHead" runat="server">对账单详细</asp:Label></td></tr>
<tr><td>月份</td><td><asp:Label id="lblMonth" runat="server" /></td><td>户名</td><td><asp:Label id="lblName" runat="server" /></td></tr>
<tr><td>账号</td><td><asp:Label id="lblAcntNo" runat="server" /></td><td>标志</td><td><asp:Label id="lblCoFlag" runat="server" /></td></tr>
<tr><td>单数</td><td><asp:Label id="lblBillNum" runat="server" /></td><td>条码</td><td><asp:Label id="lblBarcode" runat="server" /></td></tr>
<tr><td>邮寄方式</td><td><asp:Label id="lblMailMode" runat="server" /></td><td>特殊日期</td><td><asp:Label id="lblSpecDate" runat="server" /></td></tr>
<tr><td>备注</td><td><asp:Label id="lblRemark" runat="server" /></td><td>特殊代码</td><td><asp:Label id="lblSpecCode" runat="server" /></td></tr>
<tr><td>回执方式</td><td><asp:Label id="lblReplyMode" runat="server" /></td><td>回执银行</td><td><asp:Label id="lblReplyBank" runat="server" /></td></tr>
<tr><td>回执日期</td><td><asp:Label id="lblReplyDate" runat="server" /></td><td>回执人</td><td><asp:Label id="lblReplyOper" runat="server" /></td></tr>
<tr><td>批次号</td><td><asp:Label id="lblBatchNo" runat="server" /></td><td></td><td></td></tr>
</table>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundColumn DataField="dCallDate" HeaderText="通话时间" />
<asp:BoundColumn DataField="tPhoneNo" HeaderText="电话" />
<asp:BoundColumn DataField="tContent" HeaderText="内容" />
<asp:TemplateColumn HeaderText="录音"><ItemTemplate><%# GetPlayButton(DataBinder.Eval(Container.DataItem,"tRecordFile").ToString()) %></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
