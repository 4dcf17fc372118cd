<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.DBUpdate" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>数据库升级</title></head>
<body>
<form id="Form1" runat="server">
<h3><asp:Label id="lbTitle" runat="server" /></h3>
<p><asp:Button id="btSure" runat="server" OnClick="btSure_Click" /></p>
<p><asp:Label id="lbMessage" runat="server" /></p>
</form>
</body>
</html>
