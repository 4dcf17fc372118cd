<%@ Control Language="C#" Inherits="BririRa.UserControl.CreditCardPaypal" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<form id="Form1" runat="server">
<table class="CreditCardPaypal">
<tr><td>商品金额：</td><td><asp:Label id="lbGoodsMoney" runat="server" /></td></tr>
<tr><td>运费：</td><td><asp:Label id="lbSendMoney" runat="server" /></td></tr>
<tr><td>税金：</td><td><asp:Label id="lbTaxMoney" runat="server" /></td></tr>
<tr><td>应付总额：</td><td><asp:Label id="lbMoneySum" runat="server" /></td></tr>
<tr><td>信用卡类型：</td><td><asp:DropDownList id="drlCreditCartType" runat="server">
	<asp:ListItem Value="Visa">Visa</asp:ListItem><asp:ListItem Value="MasterCard">MasterCard</asp:ListItem>
	<asp:ListItem Value="Discover">Discover</asp:ListItem><asp:ListItem Value="Amex">American Express</asp:ListItem>
</asp:DropDownList></td></tr>
<tr><td>信用卡号：</td><td><asp:TextBox id="txtCreditCardNumber" runat="server" MaxLength="20" />
	<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtCreditCardNumber" Display="Dynamic" /></td></tr>
<tr><td>有效期：</td><td><asp:DropDownList id="drlExpMonth" runat="server">
	<asp:ListItem>01</asp:ListItem><asp:ListItem>02</asp:ListItem><asp:ListItem>03</asp:ListItem><asp:ListItem>04</asp:ListItem>
	<asp:ListItem>05</asp:ListItem><asp:ListItem>06</asp:ListItem><asp:ListItem>07</asp:ListItem><asp:ListItem>08</asp:ListItem>
	<asp:ListItem>09</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem>
</asp:DropDownList> 月 <asp:DropDownList id="drlExpYear" runat="server" /> 年</td></tr>
<tr><td>验证码(CVV2)：</td><td><asp:TextBox id="txtCVV2" runat="server" MaxLength="4" Width="60" />
	<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txtCVV2" Display="Dynamic" /></td></tr>
<tr><td></td><td><asp:Button id="btPay" runat="server" Text="付款" OnClick="btPay_Click" /></td></tr>
</table>
<p class="Message"><asp:Label id="lbMessage" runat="server" /></p>
</form>
