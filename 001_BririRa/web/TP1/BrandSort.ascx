<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.BrandSort" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="BrandSortBox"><%= mstrBrandSort %></div>
