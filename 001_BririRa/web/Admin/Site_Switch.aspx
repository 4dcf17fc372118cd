<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.SiteSwitch" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>网站开关</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<h1>网站开关</h1>
<p>电脑版：<asp:RadioButtonList id="rblWebState" RepeatDirection="Horizontal" runat="server">
<asp:ListItem Value="0" /><asp:ListItem Value="1" /></asp:RadioButtonList></p>
<p>关闭说明：<br /><textarea id="txtContent" rows="4" cols="60" runat="server"></textarea></p>
<p>手机版：<asp:RadioButtonList id="rblMobileWebState" RepeatDirection="Horizontal" runat="server">
<asp:ListItem Value="0" /><asp:ListItem Value="1" /></asp:RadioButtonList></p>
<p>关闭说明：<br /><textarea id="txtMobileContent" rows="4" cols="60" runat="server"></textarea></p>
<p><asp:Button id="btSave" OnClick="btSave_Click" runat="server" /></p>
<p><asp:Label id="lbMessage" runat="server" /></p>
</form>
</body>
</html>
