<%@ Control Language="C#" %>
<div class="WebBottom"><%= ((DSStructon.clsMain.stConfigInf)Application["ConfigInf"]).strCopyright %></div>
