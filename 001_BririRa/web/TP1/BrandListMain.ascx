<%@ Control Language="C#" %>
<div class="BrandListMain"></div>
