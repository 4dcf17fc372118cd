<%@ Control Language="C#" %>
<div class="UserRecommender"></div>
