<%@ Control Language="C#" %>
<div class="UserStatInf"></div>
