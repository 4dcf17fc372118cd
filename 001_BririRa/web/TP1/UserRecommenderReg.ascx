<%@ Control Language="C#" %>
<div class="UserRecommenderReg"></div>
