<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ExchangePointMain" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<%@ Register TagPrefix="uc1" TagName="Left" Src="Left.ascx" %>
<%@ Register TagPrefix="uc1" TagName="ExchangePointMode" Src="ExchangePointMode.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="ExchangePointMain">
<div class="MainLeft"><uc1:Left id="Left1" runat="server" /></div>
<div class="MainRight"><h2>积分兑换</h2><uc1:ExchangePointMode id="ExchangePointMode1" runat="server" /></div>
</div>
