<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.TryIt" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>免费试用</title></head>
<body>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:PlaceHolder id="PlaceHolder1" runat="server" />
<asp:PlaceHolder id="PlaceHolder2" runat="server" />
<asp:PlaceHolder id="PlaceHolder3" runat="server" />
</body>
</html>
