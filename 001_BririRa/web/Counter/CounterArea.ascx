<%@ Control Language="C#" %>
<div id="CounterArea">
	<h4>访问统计：来访地区</h4>
	<p>暂无访问记录。</p>
</div>
