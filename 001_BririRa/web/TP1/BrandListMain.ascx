<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.BrandListMain" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<%@ Register TagPrefix="uc1" TagName="BrandListMode" Src="BrandListMode.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="BrandListMain">
<h2>品牌列表</h2>
<uc1:BrandListMode id="BrandListMode1" runat="server" />
</div>
