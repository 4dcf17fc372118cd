<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.Index" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>后台登录</title></head>
<body>
<form id="Form1" runat="server">
<h1>后台登录</h1>
<p>管理员：<asp:TextBox id="txtAdminName" runat="server" /></p>
<p>密　码：<asp:TextBox id="txtPassWord" TextMode="Password" runat="server" /></p>
<p><asp:Button id="btLogin" Text="登录" OnClick="btLogin_Click" runat="server" /></p>
<p><asp:Label id="lbMessage" runat="server" /></p>
</form>
</body>
</html>
