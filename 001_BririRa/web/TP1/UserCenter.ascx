<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.UserCenter" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesManage" Src="~/UserControl/LanguagesDeal.ascx" %>
<%@ Register TagPrefix="uc1" TagName="Left" Src="Left.ascx" %>
<uc1:LanguagesManage id="myLanguagesDeal" runat="server" />
<%= stradHtmlCodeMsg %><%= strCoupletMsg %><%= strSuspendMsg %><%= strFlutterMsg %>
<div class="UserCenter">
	<asp:Panel id="PanLeft1" runat="server" CssClass="UserCenterLeft">
		<p><%= mUserInf.strUserName %></p>
		<uc1:Left id="Left1" runat="server" />
	</asp:Panel>
	<div class="UserCenterMain">
		<%= strRotatorMsg %>
		<h2><asp:Label id="lbUserCenterTop" runat="server" /></h2>
		<asp:PlaceHolder id="PHUserCenter" runat="server" />
	</div>
</div>
