<%@ Control Language="C#" %>
<div class="UserLetterBox"></div>
