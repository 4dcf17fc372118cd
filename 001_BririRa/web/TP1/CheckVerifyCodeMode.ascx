<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.CheckVerifyCodeMode" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Label id="lbCodeType" runat="server" Visible="false" Text="0" />
<div class="CheckVerifyCode">
<p>防伪码：<asp:TextBox id="txtCodeNumber" runat="server" MaxLength="50" /><asp:RequiredFieldValidator id="rfvCodeNumber" runat="server" ControlToValidate="txtCodeNumber" ErrorMessage="请输入防伪码" Display="Dynamic" /></p>
<p>验证码：<asp:TextBox id="txtVerifyCode" runat="server" MaxLength="4" Columns="6" /> <asp:Image id="Image1" runat="server" ImageUrl="~/GetVerifyCode.aspx" /><asp:RequiredFieldValidator id="rfvVerifyCode" runat="server" ControlToValidate="txtVerifyCode" Display="Dynamic" /></p>
<p><asp:Button id="btSubmint" runat="server" OnClick="btSubmint_Click" /></p>
<p><asp:Label id="lbMessage" runat="server" ForeColor="Red" /></p>
</div>
