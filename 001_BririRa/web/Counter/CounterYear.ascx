<%@ Control Language="C#" %>
<div id="CounterYear">
	<h4>访问统计：每月访问</h4>
	<p>暂无访问记录。</p>
</div>
