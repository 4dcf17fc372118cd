<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ProductMap" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="ProductMap"><h3>商品</h3><ul><%= mstrMap %></ul></div>
