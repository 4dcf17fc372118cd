<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.EDBIOManage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>商品批量导出</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Button id="btSaveClass" runat="server" Text="商品分类导出" OnClick="btSaveClass_Click" />
<asp:Button id="btSaveBrand" runat="server" Text="品牌导出" OnClick="btSaveBrand_Click" />
<asp:Button id="btSaveProduct" runat="server" Text="商品导出" OnClick="btSaveProduct_Click" />
<p><asp:Label id="lblMessage" runat="server" /></p>
</form>
</body>
</html>
