<%@ Control Language="C#" %>
<div class="WithDrawCashMod"></div>
