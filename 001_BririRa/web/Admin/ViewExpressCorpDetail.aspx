<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.ViewExpressCorpDetail" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>快递公司</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<table border="1" cellspacing="0" cellpadding="3">
<tr><td>公司名称</td><td><asp:Label id="lbCorpName" runat="server" /></td><td>公司类型</td><td><asp:Label id="lbCorpKind" runat="server" /></td></tr>
<tr><td>联系人</td><td><asp:Label id="lbLinkMan" runat="server" /></td><td>联系电话</td><td><asp:Label id="lbLinkTel" runat="server" /></td></tr>
<tr><td>电子邮件</td><td><asp:Label id="lbCorpEmail" runat="server" /></td><td>传真</td><td><asp:Label id="lbFax" runat="server" /></td></tr>
<tr><td>网址</td><td><asp:Label id="lbCorpUrl" runat="server" /></td><td>税号</td><td><asp:Label id="lbTaxNumber" runat="server" /></td></tr>
<tr><td>开户银行</td><td><asp:Label id="lbOpenBank" runat="server" /></td><td>银行帐号</td><td><asp:Label id="lbBankAccount" runat="server" /></td></tr>
<tr><td>地址</td><td><asp:Label id="lbCorpAddress" runat="server" /></td><td>邮编</td><td><asp:Label id="lbPostCode" runat="server" /></td></tr>
<tr><td>发票地址</td><td><asp:Label id="lbInvoiceAddress" runat="server" /></td><td>查询网址</td><td><asp:Label id="lbInquireAddress" runat="server" /></td></tr>
<tr><td>备注</td><td colspan="3"><asp:Label id="lbRemark" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
