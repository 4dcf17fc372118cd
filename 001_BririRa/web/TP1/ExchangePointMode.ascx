<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ExchangePointMode" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<ul class="ExchangePointList"><%= mstrExchangeList %></ul>
