<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.ManageColumnLanguage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>栏目的其他语言</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<h3><%= myLanguagesDeal.GetMyString("TextEditColumn") %> (<asp:Label id="lbLanguage" runat="server" />) <a href="ManageColumn.aspx">&lt;&lt;</a></h3>
<table>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextTitle") %></td><td><asp:TextBox id="txtTitle" runat="server" Width="300px" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextContent") %></td><td><textarea id="txtContent" rows="10" cols="70" runat="server"></textarea></td></tr>
</table>
<p><asp:Button id="btSave" runat="server" OnClick="btSave_Click" /></p>
<p><asp:Label id="lbInfo" runat="server" /></p>
</form>
</body>
</html>
