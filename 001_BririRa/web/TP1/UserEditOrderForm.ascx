<%@ Control Language="C#" %>
<div class="UserEditOrderForm"></div>
