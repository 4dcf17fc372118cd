<%@ Control Language="C#" %>
<div class="OrderFormDown"></div>
