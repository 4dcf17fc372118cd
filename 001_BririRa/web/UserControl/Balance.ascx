<%@ Control Language="C#" Inherits="BririRa.UserControl.Balance" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="VipBalance">
<asp:Label id="lbResult" runat="server" CssClass="Result" />
<asp:Panel id="PanForm" runat="server">
<p><asp:Label id="lbShopping" runat="server" /></p>
<p>商品金额(VIP 价)：<asp:Label id="lbGoodsMoney" runat="server" /></p>
<p>配送方式：<asp:RadioButtonList id="rblSendMode" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></p>
<asp:Panel id="PanSendArea" runat="server"><p>配送地区：<asp:DropDownList id="drlSendArea" runat="server" /></p></asp:Panel>
<p>付款方式：<asp:RadioButtonList id="rblPayMode" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></p>
<p>收货人：<asp:TextBox id="txtTrueName" runat="server" /> 地址：<asp:TextBox id="txtAddress" runat="server" Columns="50" /></p>
<p>邮编：<asp:TextBox id="txtPostCode" runat="server" /> 邮箱：<asp:TextBox id="txtEmail" runat="server" /></p>
<p>电话：<asp:TextBox id="txtTel" runat="server" /> 手机：<asp:TextBox id="txtHandset" runat="server" /></p>
<p>留言：<asp:TextBox id="txtRemark" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button id="btSave" runat="server" Text="提交订单" OnClick="btSave_Click" /></p>
</asp:Panel>
</div>
