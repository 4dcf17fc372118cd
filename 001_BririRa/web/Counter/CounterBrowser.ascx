<%@ Control Language="C#" %>
<div id="CounterBrowser">
	<h4>访问统计：浏览器</h4>
	<p>暂无访问记录。</p>
</div>
