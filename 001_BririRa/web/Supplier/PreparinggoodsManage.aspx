<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Supplier.PreparinggoodsManage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>配货单</title></head>
<body>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<%= mstrContent %>
</body>
</html>
