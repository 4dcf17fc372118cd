<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ViewPicture" %>
<%@ Register TagPrefix="uc1" TagName="DependIDToProduct" Src="DependIDToProduct.ascx" %>
<div class="ViewPicture">
<h2><%= strmPicTitle %></h2>
<p class="PicImage"><%= strmPicInf %></p>
<p class="PicExplain"><%= strmPicExplain %></p>
<p class="PicSmall"><a href="<%= strmPicUrl %>" target="_blank"><img src="<%= strmPicSmallUrl %>" alt="<%= strmPicTitle %>" /></a></p>
<uc1:DependIDToProduct id="DependIDToProduct1" runat="server" />
</div>
