<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.ViewDynamichOR" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>动态二维码</title></head>
<body>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<h3><asp:Label id="lbTitle" runat="server" /></h3>
<asp:Image id="Image1" runat="server" />
</body>
</html>
