<%@ Control Language="C#" %>
<div class="UserOrderFormImport"></div>
