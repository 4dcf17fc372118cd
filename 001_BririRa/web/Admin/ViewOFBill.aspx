<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.ViewOFBill" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>收款单</title></head>
<body>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<table border="1" cellspacing="0" cellpadding="3">
<tr><td>收款单号</td><td><asp:Label id="lbBillNum" runat="server" /></td><td>订单号</td><td><asp:Label id="lbOFID" runat="server" /></td></tr>
<tr><td>操作员</td><td><asp:Label id="lbBillOperator" runat="server" /></td><td>收款时间</td><td><asp:Label id="lbBillGatheringTime" runat="server" /></td></tr>
<tr><td>收款方式</td><td><asp:Label id="lbBillGatheringMode" runat="server" /></td><td>付款人</td><td><asp:Label id="lbBillPaymentMan" runat="server" /></td></tr>
<tr><td>开户银行</td><td><asp:Label id="lbBillAccountName" runat="server" /></td><td>帐号</td><td><asp:Label id="lbBillAccountCode" runat="server" /></td></tr>
<tr><td>付款方式</td><td><asp:Label id="lbBillPaymentMode" runat="server" /></td><td>金额</td><td><asp:Label id="lbBillPaymentMoney" runat="server" /></td></tr>
<tr><td>备注</td><td colspan="3"><asp:Label id="lbRemark" runat="server" /></td></tr>
</table>
</body>
</html>
