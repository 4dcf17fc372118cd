<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.UserControl.UserReg" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesManage" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesManage id="myLanguagesDeal" runat="server" />
<asp:Panel id="PanReg" runat="server">
	<p>会员名：<asp:TextBox id="txtUserName" runat="server" MaxLength="50" />
		<asp:RequiredFieldValidator id="rfvUserName" runat="server" ControlToValidate="txtUserName" Display="Dynamic" /></p>
	<p>密码：<asp:TextBox id="txtPassWord" runat="server" TextMode="Password" MaxLength="50" />
		<asp:RequiredFieldValidator id="rfvPassWord" runat="server" ControlToValidate="txtPassWord" Display="Dynamic" /></p>
	<p>确认密码：<asp:TextBox id="txtSurePass" runat="server" TextMode="Password" MaxLength="50" />
		<asp:CompareValidator id="cpvSurePass" runat="server" ControlToValidate="txtSurePass" ControlToCompare="txtPassWord" Display="Dynamic" /></p>
	<p>E-mail：<asp:TextBox id="txtEmail" runat="server" MaxLength="100" />
		<asp:RegularExpressionValidator id="revEmail" runat="server" ControlToValidate="txtEmail" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
	<p>真实姓名：<asp:TextBox id="txtTrueName" runat="server" MaxLength="50" /></p>
	<p><asp:Button id="btSubmit" runat="server" OnClick="btSubmit_Click" /></p>
</asp:Panel>
<p><asp:Label id="lbMessage" runat="server" ForeColor="Red" /></p>
