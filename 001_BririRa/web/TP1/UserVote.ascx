<%@ Control Language="C#" Inherits="BririRa.TP1.UserVote" %>
<div class="UserVote"></div>
