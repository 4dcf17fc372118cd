<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.WebTop" %>
<div class="WebTop"><a href="Index.aspx"><%= ((DSStructon.clsMain.stConfigInf)Application["ConfigInf"]).strWebName %></a></div>
<div class="WebTopChoose"><%= mstrChoose %></div>
