<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.Counter.CounterOS" %>
<div id="CounterOS">
	<h4>访问统计：操作系统</h4>
	<%= mstrList %>
</div>
