<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ClassMap" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="ClassMap"><h3>商品分类</h3><ul><%= mstrMap %></ul></div>
