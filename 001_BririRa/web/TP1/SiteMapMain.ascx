<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.SiteMapMain" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<%@ Register TagPrefix="uc1" TagName="ClassMap" Src="ClassMap.ascx" %>
<%@ Register TagPrefix="uc1" TagName="ProductMap" Src="ProductMap.ascx" %>
<%@ Register TagPrefix="uc1" TagName="NewsMap" Src="NewsMap.ascx" %>
<%@ Register TagPrefix="uc1" TagName="HelpInfMap" Src="HelpInfMap.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="SiteMapMain">
<h2>网站地图</h2>
<uc1:ClassMap id="ClassMap1" runat="server" />
<uc1:ProductMap id="ProductMap1" runat="server" />
<uc1:NewsMap id="NewsMap1" runat="server" />
<uc1:HelpInfMap id="HelpInfMap1" runat="server" />
</div>
