<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.UserLoginTwo" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesManage" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesManage id="myLanguagesDeal" runat="server" />
<div class="UserLogin">
<asp:Panel id="PanLogin1" runat="server">
	<p><asp:TextBox id="txtLoginName" runat="server" MaxLength="50" />
		<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtLoginName" Display="Dynamic" ValidationGroup="Login" /></p>
	<p><asp:TextBox id="txtLoginPass" runat="server" TextMode="Password" MaxLength="50" />
		<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txtLoginPass" Display="Dynamic" ValidationGroup="Login" /></p>
	<p><asp:TextBox id="txtVerifyCode" runat="server" MaxLength="4" Columns="6" /> <asp:Image id="Image1" runat="server" ImageUrl="~/GetVerifyCode.aspx" />
		<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="txtVerifyCode" Display="Dynamic" ValidationGroup="Login" /></p>
	<p><asp:Button id="btSure" runat="server" OnClick="btSure_Click" ValidationGroup="Login" />
		<asp:ImageButton id="ibtSure" runat="server" OnClick="ibtSure_Click" Visible="False" ValidationGroup="Login" />
		<asp:LinkButton id="lbtForget" runat="server" OnClick="lbtForget_Click" CausesValidation="False" />
		<a href="UserReg.aspx">注册</a></p>
	<p><asp:Label id="lbLoginMessage" runat="server" ForeColor="Red" /></p>
</asp:Panel>
<asp:Panel id="PanLogin2" runat="server" Visible="False">
	<p><a href="UserCenter.aspx">会员中心</a> <asp:LinkButton id="lbLogOut" runat="server" OnClick="lbLogOut_Click" CausesValidation="False" /></p>
</asp:Panel>
<asp:Panel id="PanLogin3" runat="server" Visible="False">
	<p><asp:TextBox id="txtFGUserName" runat="server" MaxLength="50" />
		<asp:RequiredFieldValidator id="Requiredfieldvalidator4" runat="server" ControlToValidate="txtFGUserName" Display="Dynamic" ValidationGroup="Forget" /></p>
	<p><asp:TextBox id="txtFGVerifyCode" runat="server" MaxLength="4" Columns="6" /> <asp:Image id="Image2" runat="server" ImageUrl="~/GetVerifyCode.aspx" />
		<asp:RequiredFieldValidator id="Requiredfieldvalidator6" runat="server" ControlToValidate="txtFGVerifyCode" Display="Dynamic" ValidationGroup="Forget" /></p>
	<p><asp:Button id="btGetPass" runat="server" OnClick="btGetPass_Click" ValidationGroup="Forget" /></p>
	<p><asp:Label id="lbFGMessage" runat="server" ForeColor="Red" /></p>
</asp:Panel>
</div>
