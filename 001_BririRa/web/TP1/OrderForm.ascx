<%@ Control Language="C#" %>
<div class="OrderForm"></div>
