<%@ Control Language="C#" %>
<div class="UserTopup"></div>
