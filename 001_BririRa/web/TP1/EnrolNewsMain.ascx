<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.EnrolNewsMain" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="EnrolNewsMain">
<asp:Panel id="PanNews1" runat="server">
<h2><asp:Label id="lbTitle" runat="server" /></h2>
<p class="EnrolTime">报名时间：<asp:Label id="lbStartTime" runat="server" /> - <asp:Label id="lbEndTime" runat="server" /></p>
<div class="EnrolContent"><asp:Label id="lbContent" runat="server" /></div>
<asp:Label id="lbEditID" runat="server" Visible="false" />
</asp:Panel>
<asp:Panel id="PanNews2" runat="server">
<p>姓名：<asp:TextBox id="txtTrueName" runat="server" MaxLength="50" /><asp:RequiredFieldValidator id="rfvTrueName" runat="server" ControlToValidate="txtTrueName" ErrorMessage="请填写姓名" Display="Dynamic" /></p>
<p>电话：<asp:TextBox id="txtTel" runat="server" MaxLength="50" /><asp:RequiredFieldValidator id="rfvTel" runat="server" ControlToValidate="txtTel" ErrorMessage="请填写电话" Display="Dynamic" /></p>
<p>邮箱：<asp:TextBox id="txtEmail" runat="server" MaxLength="100" /><asp:RequiredFieldValidator id="rfvEmail" runat="server" ControlToValidate="txtEmail" ErrorMessage="请填写邮箱" Display="Dynamic" /><asp:RegularExpressionValidator id="revEmail" runat="server" ControlToValidate="txtEmail" ErrorMessage="邮箱格式不正确" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
<p>地址：<asp:TextBox id="txtAddress" runat="server" MaxLength="200" /></p>
<p>备注：<asp:TextBox id="txtRemark1" runat="server" /> <asp:TextBox id="txtRemark2" runat="server" /> <asp:TextBox id="txtRemark3" runat="server" /></p>
<p><asp:Button id="btSubmit" runat="server" Text="报名" OnClick="btSubmit_Click" /></p>
</asp:Panel>
<p class="EnrolMsg"><asp:Label id="lbMsg" runat="server" ForeColor="Red" /></p>
</div>
