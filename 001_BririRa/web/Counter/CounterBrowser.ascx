<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.Counter.CounterBrowser" %>
<div id="CounterBrowser">
	<h4>访问统计：浏览器</h4>
	<%= mstrList %>
</div>
