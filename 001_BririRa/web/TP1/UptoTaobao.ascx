<%@ Control Language="C#" %>
<div class="UptoTaobao"></div>
