<%@ Control Language="C#" %>
<div class="UserRecommenderOrder"></div>
