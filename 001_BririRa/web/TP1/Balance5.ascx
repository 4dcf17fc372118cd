<%@ Control Language="C#" Inherits="BririRa.TP1.Balance5" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="Balance5">
<asp:Label id="lbResult" runat="server" CssClass="Result" />
<asp:Panel id="PanForm" runat="server">
<h3>购物车</h3>
<asp:Label id="lbShopping" runat="server" CssClass="Shopping" />
<h3>收货人</h3>
<p>地区：<asp:DropDownList id="drlSendArea" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drlSendArea_SelectedIndexChanged" />
<asp:DropDownList id="drlSendArea2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drlSendArea2_SelectedIndexChanged" />
<asp:DropDownList id="drlSendArea3" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drlSendArea3_SelectedIndexChanged" />
<asp:Label id="lbSelectArea" runat="server" /></p>
<p>淘宝地址：<asp:TextBox id="txtTaobaoAdr" runat="server" Columns="60" /> <asp:Button id="btTaobaoAdr" runat="server" Text="识别" OnClick="btTaobaoAdr_Click" CausesValidation="false" /></p>
<p>姓名：<asp:TextBox id="txtTrueName" runat="server" /> <asp:TextBox id="txtTrueName2" runat="server" /></p>
<p>地址：<asp:TextBox id="txtAddress" runat="server" Columns="50" /> 城市：<asp:TextBox id="txtCity" runat="server" /></p>
<p>邮编：<asp:TextBox id="txtPostCode" runat="server" /> 邮箱：<asp:TextBox id="txtEmail" runat="server" /></p>
<p>电话：<asp:TextBox id="txtTel" runat="server" /> 手机：<asp:TextBox id="txtHandset" runat="server" /></p>
<h3>配送方式</h3>
<asp:DataGrid id="dgSendMode" runat="server" AutoGenerateColumns="false" DataKeyField="SendID">
<Columns>
<asp:TemplateColumn><ItemTemplate><asp:Label id="lbrbSendMode" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="SendMode" />
<asp:BoundColumn DataField="Explain" />
<asp:BoundColumn DataField="SendExplain" />
</Columns>
</asp:DataGrid>
<asp:DropDownList id="drlSendMode" runat="server" Visible="false" />
<h3>付款方式</h3>
<asp:DataGrid id="dgPayMode" runat="server" AutoGenerateColumns="false" DataKeyField="PayModeID">
<Columns>
<asp:TemplateColumn><ItemTemplate><asp:Label id="lbrbPayMode" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="PayMode" />
<asp:BoundColumn DataField="Explain" />
</Columns>
</asp:DataGrid>
<asp:DropDownList id="drlPayMode" runat="server" Visible="false" />
<asp:Label id="lbSelPackTitle" runat="server" />
<asp:Panel id="PanPack" runat="server">
<asp:DataList id="dlPackInf" runat="server" RepeatDirection="Horizontal">
<ItemTemplate><%# Eval("rbItemInf") %><%# Eval("PackTitle") %> <%# Eval("Price") %><br /><%# Eval("Explain") %></ItemTemplate>
</asp:DataList>
</asp:Panel>
<p><asp:CheckBox id="chkInvoice" runat="server" Text="需要发票" AutoPostBack="true" OnCheckedChanged="chkInvoice_CheckedChanged" /></p>
<asp:Panel id="PanInvoice" runat="server">
<p>发票抬头：<asp:TextBox id="txtInvoiceTitle" runat="server" /> 发票内容：<asp:TextBox id="txtInvoiceContent" runat="server" /></p>
</asp:Panel>
<p>留言：<asp:TextBox id="txtRemark" runat="server" TextMode="MultiLine" /></p>
<p class="Total">商品：<asp:Label id="lbGoodsMoney" runat="server" /> 运费：<asp:Label id="lbSendMoney" runat="server" />
税：<asp:Label id="lbTaxMoney" runat="server" /> 包装：<asp:Label id="lbPackMoney" runat="server" />
手续费：<asp:Label id="lbPayCharge" runat="server" /> 合计：<asp:Label id="lbMoneySum" runat="server" /></p>
<p><asp:Button id="btCalculate" runat="server" Text="重新计算" OnClick="btCalculate_Click" /> <asp:Button id="btSave" runat="server" Text="提交订单" OnClick="btSave_Click" /></p>
</asp:Panel>
</div>
