<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.HelpInfMap" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="HelpInfMap"><h3>帮助</h3><ul><%= mstrMap %></ul></div>
