<%@ Control Language="C#" %>
<div class="ExchangePresentPoint"></div>
