<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.SoftWareInf" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>软件信息</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Panel id="Pan1" runat="server">
	<p>注册码：<asp:TextBox id="txtCheckCode" runat="server" TextMode="MultiLine" Columns="60" Rows="4" />
	<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtCheckCode" /></p>
	<p><asp:Button id="btSubmit" runat="server" OnClick="btSubmit_Click" /> <asp:Label id="lbMessage" runat="server" /></p>
</asp:Panel>
<asp:Panel id="Pan2" runat="server">
	<p>版本：<asp:Label id="lbVerNumber" runat="server" /></p>
	<p>版本类型：<asp:Label id="lbVerName" runat="server" /></p>
</asp:Panel>
</form>
</body>
</html>
