<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>访问者列表</title></head>
<body>
<h3>访问者列表</h3>
<p>暂无访问记录。</p>
<p><a href="Site_Counter.aspx">返回网站统计</a></p>
</body>
</html>
