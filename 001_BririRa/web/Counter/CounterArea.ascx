<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.Counter.CounterArea" %>
<div id="CounterArea">
	<h4>访问统计：来访地区（按访问者 IP 地址统计，本系统没有 IP 地址与地区的对照数据）</h4>
	<%= mstrList %>
</div>
