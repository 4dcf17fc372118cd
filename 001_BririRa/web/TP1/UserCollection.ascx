<%@ Control Language="C#" %>
<div class="UserCollection"></div>
