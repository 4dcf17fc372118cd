<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.ViewProductAttri" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>商品属性</title></head>
<body>
<form id="form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="false" OnItemDataBound="dgList_ItemDataBound">
<Columns>
<asp:BoundColumn DataField="Num" HeaderText="ProductAttriTextNum" />
<asp:BoundColumn DataField="ProductNumber" HeaderText="ProductAttriTextProductNumber" />
<asp:BoundColumn DataField="ProductName" HeaderText="ProductAttriTextProductName" />
<asp:BoundColumn DataField="Attribute" HeaderText="ProductAttriTextAttribute" />
<asp:BoundColumn DataField="CodeNumber" HeaderText="ProductAttriTextCodeNumber" />
<asp:BoundColumn DataField="AttributeStock" HeaderText="ProductAttriTextStock" />
<asp:BoundColumn DataField="Amount" HeaderText="ProductAttriTextAmount" />
<asp:BoundColumn DataField="PriceDiff" HeaderText="ProductAttriTextPriceDiff" DataFormatString="{0:0.00}" />
<asp:BoundColumn DataField="MarketPrice" HeaderText="ProductAttriTextMarketPrice" />
<asp:BoundColumn DataField="Price" HeaderText="ProductAttriTextPrice" />
<asp:BoundColumn DataField="VIPPrice" HeaderText="ProductAttriTextVIPPrice" />
<asp:BoundColumn DataField="MinOrderAmout" HeaderText="ProductAttriTextMinOrderAmout" />
<asp:BoundColumn DataField="BrandName" HeaderText="ProductAttriTextBrand" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
