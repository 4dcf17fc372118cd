<%@ Control Language="C#" %>
<div id="CounterMonth">
	<h4>访问统计：每日访问</h4>
	<p>暂无访问记录。</p>
</div>
