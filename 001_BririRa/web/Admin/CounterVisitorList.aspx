<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.CounterVisitorList" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>访问者列表</title></head>
<body>
<h3>访问者列表</h3>
<%= mstrList %>
<p><%= mstrPage %></p>
<p><a href="Site_Counter.aspx">返回网站统计</a></p>
</body>
</html>
