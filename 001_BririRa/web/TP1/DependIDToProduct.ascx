<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.DependIDToProduct" %>
<asp:Panel id="PanProductInf" runat="server" CssClass="DependIDToProduct">
<a href="<%= strmDetailUrl %>"><img src="<%= mProductInf.BigPic %>" alt="<%= HttpUtility.HtmlAttributeEncode(mProductInf.ProductName ?? "") %>" border="0" /></a>
<p><a href="<%= strmDetailUrl %>"><%= mProductInf.ProductName %></a></p>
</asp:Panel>
