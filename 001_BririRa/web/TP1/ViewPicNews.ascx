<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ViewPicNews" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="ViewPicNews">
<h2><%= strmNewsTitle %></h2>
<p class="NewsTime"><%= getNewsClassTitle(1) %> <%= strmNewsTime %></p>
<p class="NewsPic"><img src="<%= strmNewsPic %>" alt="<%= strmNewsBrief %>" /></p>
<p class="NewsBrief"><%= strmNewsBrief %></p>
<div class="NewsContent"><%= strmNewsContent %></div>
<% if (!string.IsNullOrEmpty(strmNewsLink)) { %><p><a href="<%= strmNewsLink %>" target="_blank"><%= strmNewsLink %></a></p><% } %>
</div>
