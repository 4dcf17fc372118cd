<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.UserReShipApply" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesManage" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesManage id="myLanguagesDeal" runat="server" />
<div class="UserReShipApply">
<asp:Panel id="PanApply" runat="server">
	<p>订单：<asp:DropDownList id="drlOFID" runat="server" /></p>
	<p>说明：<asp:TextBox id="txtApplyRemark" runat="server" TextMode="MultiLine" Rows="4" Columns="50" /></p>
	<p><asp:Button id="btSubmit" runat="server" OnClick="btSubmit_Click" /></p>
</asp:Panel>
<p><asp:Label id="lbInfo" runat="server" ForeColor="Red" /></p>
</div>
