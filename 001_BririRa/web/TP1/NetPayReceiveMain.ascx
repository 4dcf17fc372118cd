<%@ Control Language="C#" Inherits="BririRa.TP1.NetPayReceiveMain" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="NetPayReceiveMain">
<p class="Message"><asp:Label id="lbMessage" runat="server" /></p>
<p>订单号：<asp:Label id="lbOFID" runat="server" /> 付款方式：<asp:Label id="lbPayMode" runat="server" /> 金额：<asp:Label id="lbMoneySum" runat="server" /></p>
</div>
