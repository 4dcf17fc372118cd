<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.Counter.CounterSite" %>
<div id="CounterSite">
	<h4>访问统计：来访网站</h4>
	<%= mstrList %>
</div>
