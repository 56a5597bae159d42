<%@ Control Language="C#" Inherits="ZenmeNo.AboutAdminData.menu" %>
<asp:Repeater id="parent" runat="server">
<ItemTemplate>
<p><b><%# DataBinder.Eval(Container.DataItem,"ChannelTitle") %></b></p>
<ul>
<asp:Repeater id="child" runat="server" DataSource='<%# getOrdersDataSource(DataBinder.Eval(Container.DataItem,"ChannelId").ToString()) %>'>
<ItemTemplate><li><a href='<%# DataBinder.Eval(Container.DataItem,"ChannelUrl") %>'><%# DataBinder.Eval(Container.DataItem,"ChannelTitle") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
</ItemTemplate>
</asp:Repeater>
