<%@ Control Language="C#" %>
<div class="UserBooking"></div>
