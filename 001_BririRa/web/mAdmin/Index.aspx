<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>后台登录</title></head>
<body>
<p>请先在 <a href="../Admin/Index.aspx">后台登录</a> 页面登录,再打开 <a href="mMomentsManage.aspx">动态管理</a>。</p>
</body>
</html>
