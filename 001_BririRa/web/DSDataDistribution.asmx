<%@ WebService Language="C#" Class="DSDataDistribution.DSDataDistribution" %>
