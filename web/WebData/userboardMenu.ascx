<%@ Control Language="C#" Inherits="ZenmeNo.WebData.userboardMenu" %>
<div>
<a href="CoBill_Query.aspx">对账单查询</a> |
<a href="CoBill_Unfinish.aspx">本行滞压单</a> |
<a href="CoBill_UnfinishSum.aspx">全省滞压总表</a> |
<a href="CoBill_BankSum.aspx">各行回执率</a> |
<a href="PassUpdt.aspx">修改密码</a> |
<a href="logout.aspx">退出</a>
</div>
