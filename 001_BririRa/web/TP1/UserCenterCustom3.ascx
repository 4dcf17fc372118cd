<%@ Control Language="C#" %>
<div class="UserCenterCustom3"></div>
