<%@ Control Language="C#" %>
<div class="UserVoucher"></div>
