<%@ Control Language="C#" %>
<div class="UserImpresetInf"></div>
