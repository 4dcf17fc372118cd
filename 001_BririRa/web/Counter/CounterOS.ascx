<%@ Control Language="C#" %>
<div id="CounterOS">
	<h4>访问统计：操作系统</h4>
	<p>暂无访问记录。</p>
</div>
