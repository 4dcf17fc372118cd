<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.Counter.CounterYear" %>
<div id="CounterYear">
	<h4>访问统计：每月访问</h4>
	<p><input name="CounterYear" size="4" value="<%= intYear %>" /> 年 <input type="button" value="查看" onclick="__doPostBack('lkbYear','')" /></p>
	<%= mstrList %>
</div>
