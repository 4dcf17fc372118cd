<%@ Control Language="C#" %>
<div class="WebTop"><a href="Index.aspx"><%= ((DSStructon.clsMain.stConfigInf)Application["ConfigInf"]).strWebName %></a></div>
