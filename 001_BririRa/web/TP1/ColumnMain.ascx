<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ColumnMain" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<%@ Register TagPrefix="uc1" TagName="Left" Src="Left.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="ColumnMain">
<div class="ColumnLeft"><uc1:Left id="Left1" runat="server" /></div>
<div class="Column"><h2><%= mColumnInf.Title %></h2>
<div class="ColumnContent"><asp:Label id="lbColumnContent" runat="server" /></div></div>
</div>
