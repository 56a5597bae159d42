<%@ Page Language="C#" Inherits="ZenmeNo.WebApp.CoBill_Detail" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="WebData/userboardMenu.ascx" %>
<%@ Register TagPrefix="uc1" TagName="CoBillDetail" Src="WebData/CoBillDetail.ascx" %>
<html>
<head><title>对账单详细</title>
<script type="text/javascript">
function Select(file){var p=document.getElementById('player');p.src=file;p.play();}
</script>
</head>
<body>
<form id="Form1" runat="server">
<uc1:userboardMenu id="userboardMenu1" runat="server" />
<asp:Label id="Label1" runat="server" />
<uc1:CoBillDetail id="CoBillDetail1" runat="server" />
<audio id="player"></audio>
</form>
</body>
</html>
