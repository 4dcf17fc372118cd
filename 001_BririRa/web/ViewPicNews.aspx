<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.ViewPicNewsPage" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>图片新闻</title></head>
<body>
<asp:PlaceHolder id="PlaceHolder1" runat="server" />
<asp:PlaceHolder id="PlaceHolder2" runat="server" />
<asp:PlaceHolder id="PlaceHolder3" runat="server" />
</body>
</html>
