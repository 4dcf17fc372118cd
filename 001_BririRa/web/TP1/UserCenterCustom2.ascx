<%@ Control Language="C#" %>
<div class="UserCenterCustom2"></div>
