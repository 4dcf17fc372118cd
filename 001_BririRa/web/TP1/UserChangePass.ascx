<%@ Control Language="C#" %>
<div class="UserChangePass"></div>
