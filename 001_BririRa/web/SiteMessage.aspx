<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.SiteMessagePage" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>网站消息</title></head>
<body>
<asp:PlaceHolder id="PlaceHolder1" runat="server" />
<asp:PlaceHolder id="PlaceHolder2" runat="server" />
<asp:PlaceHolder id="PlaceHolder3" runat="server" />
</body>
</html>
