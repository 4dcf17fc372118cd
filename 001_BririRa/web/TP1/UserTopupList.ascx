<%@ Control Language="C#" %>
<div class="UserTopupList"></div>
