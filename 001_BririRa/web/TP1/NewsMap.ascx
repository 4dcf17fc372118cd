<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.NewsMap" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="NewsMap"><h3>新闻</h3><ul><%= mstrMap %></ul></div>
