<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.ToHtmlManage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>静态页面</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<h1>静态页面</h1>
<p>静态化：<asp:RadioButtonList id="rblIsOpen" RepeatDirection="Horizontal" runat="server">
<asp:ListItem Value="0">关闭</asp:ListItem><asp:ListItem Value="1">开启</asp:ListItem></asp:RadioButtonList></p>
<p>静态页目录：<asp:TextBox id="txtDir" runat="server" />（网站根目录下，空则为根目录）</p>
<p><asp:Button id="btSure" Text="保存设置" OnClick="btSure_Click" runat="server" />
<asp:Button id="btHomeToHtml" Text="首页静态化" OnClick="btHomeToHtml_Click" runat="server" /></p>
<p><asp:Label id="lbSureInfo" runat="server" /></p>
<asp:Panel id="Pan1" runat="server">
<p><asp:Button id="btListToHtml" Text="生成商品列表、新品、推荐、特价、热销、价格、新闻与品牌列表" OnClick="btListToHtml_Click" runat="server" /></p>
<p><asp:Button id="btClassToHtml" Text="生成各分类、品牌、标签、分类价格与新闻分类的列表" OnClick="btClassToHtml_Click" runat="server" /></p>
</asp:Panel>
<p><asp:Label id="lbHtmlInfo" runat="server" /></p>
</form>
</body>
</html>
