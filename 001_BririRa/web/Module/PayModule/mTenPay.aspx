<%@ Page Language="C#" Inherits="BririRa.mtenpay" %><% if (strappId != null) { %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>微信支付</title></head>
<body>
<asp:Label id="lbOFIDeHide" runat="server" Visible="false" /><asp:Label id="lbPayModeHide" runat="server" Visible="false" /><asp:Label id="lbSendModeHide" runat="server" Visible="false" />
<p>订单号：<%= HttpUtility.HtmlEncode(lbOFIDeHide.Text) %>　应付：<%= strMoneySum %></p>
<p><button type="button" onclick="pay()">微信支付</button></p>
<script type="text/javascript">
function pay() {
	WeixinJSBridge.invoke('getBrandWCPayRequest', {
		"appId": "<%= strappId %>", "timeStamp": "<%= strtimeStamp %>", "nonceStr": "<%= strnonceStr %>",
		"package": "<%= strpackage %>", "signType": "MD5", "paySign": "<%= strpaySign %>"
	}, function (res) { location.href = "<%= strgotoUrl %>"; });
}
if (typeof WeixinJSBridge == "undefined") document.addEventListener("WeixinJSBridgeReady", pay, false); else pay();
</script>
</body>
</html>
<% } %>