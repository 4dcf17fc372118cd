<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.SubscibePage" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>邮件订阅</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder id="PlaceHolder1" runat="server" />
<asp:PlaceHolder id="PlaceHolder2" runat="server" />
<asp:PlaceHolder id="PlaceHolder3" runat="server" />
</form>
</body>
</html>
