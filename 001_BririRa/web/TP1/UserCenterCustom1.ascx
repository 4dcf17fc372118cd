<%@ Control Language="C#" %>
<div class="UserCenterCustom1"></div>
