<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.EnrolNewsPage" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>活动报名</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder id="PlaceHolder1" runat="server" />
<asp:PlaceHolder id="PlaceHolder2" runat="server" />
<asp:PlaceHolder id="PlaceHolder3" runat="server" />
</form>
</body>
</html>
