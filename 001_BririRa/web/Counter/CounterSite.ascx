<%@ Control Language="C#" %>
<div id="CounterSite">
	<h4>访问统计：来访网站</h4>
	<p>暂无访问记录。</p>
</div>
