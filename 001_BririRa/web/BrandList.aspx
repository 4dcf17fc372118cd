<%@ Page Language="C#" Inherits="BririRa.BrandList" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>品牌列表</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:PlaceHolder id="PlaceHolder1" runat="server" />
<asp:PlaceHolder id="PlaceHolder2" runat="server" />
<asp:PlaceHolder id="PlaceHolder3" runat="server" />
</form>
</body>
</html>
