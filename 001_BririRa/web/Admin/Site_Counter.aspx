<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.SiteCounter" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>网站统计</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<p>
	<asp:LinkButton id="lkbSite" runat="server" OnClick="lkbSite_Click" /> |
	<asp:LinkButton id="lkbArea" runat="server" OnClick="lkbArea_Click" /> |
	<asp:LinkButton id="lkbBrowser" runat="server" OnClick="lkbBrowser_Click" /> |
	<asp:LinkButton id="lkbOS" runat="server" OnClick="lkbOS_Click" /> |
	<asp:LinkButton id="lkbMonth" runat="server" OnClick="lkbMonth_Click" /> |
	<asp:LinkButton id="lkbYear" runat="server" OnClick="lkbYear_Click" /> |
	<asp:LinkButton id="lkbCounterList" runat="server" OnClick="lkbCounterList_Click" />
</p>
<asp:PlaceHolder id="PlaceHolder3" runat="server" />
</form>
</body>
</html>
