<%@ Control Language="C#" %>
<div class="UserFinance"></div>
