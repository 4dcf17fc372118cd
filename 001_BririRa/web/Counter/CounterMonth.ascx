<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.Counter.CounterMonth" %>
<div id="CounterMonth">
	<h4>访问统计：每日访问</h4>
	<p><input name="CounterYear" size="4" value="<%= intYear %>" /> 年 <select name="CounterMonth"><%= mstrMonthOption %></select> 月 <input type="button" value="查看" onclick="__doPostBack('lkbMonth','')" /></p>
	<%= mstrList %>
</div>
