<%@ Control Language="C#" Inherits="BririRa.TP1.Balance6" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="Balance6">
<asp:Label id="lbResult" runat="server" CssClass="Result" />
<asp:Panel id="PanForm" runat="server">
<asp:DataGrid id="dgShopping" runat="server" AutoGenerateColumns="false" DataKeyField="ProductKey">
<Columns>
<asp:TemplateColumn HeaderText="商品"><ItemTemplate><%# Eval("ProductName") %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="ProductNumber" HeaderText="编号" />
<asp:BoundColumn DataField="nowprice" HeaderText="单价" />
<asp:BoundColumn DataField="Amount" HeaderText="数量" />
<asp:BoundColumn DataField="nowTolal" HeaderText="小计" />
</Columns>
</asp:DataGrid>
<p>商品金额：<asp:Label id="lbGoodsMoney" runat="server" /></p>
<asp:Panel id="PanVoucher" runat="server" />
<p>配送地区：<asp:DropDownList id="drlSendArea" runat="server" /></p>
<p>配送方式：<asp:RadioButtonList id="rblSendMode" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" /></p>
<p>付款方式：<asp:RadioButtonList id="rblPayMode" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></p>
<p>收货人：<asp:TextBox id="txtTrueName" runat="server" /> 地址：<asp:TextBox id="txtAddress" runat="server" Columns="50" /></p>
<p>邮编：<asp:TextBox id="txtPostCode" runat="server" /> 邮箱：<asp:TextBox id="txtEmail" runat="server" /> 电话：<asp:TextBox id="txtTel" runat="server" /></p>
<p>留言：<asp:TextBox id="txtRemark" runat="server" TextMode="MultiLine" /></p>
<div class="Invoice"><asp:Label id="lbInvoiceTitle" runat="server" /><asp:Label id="lbInvoiceCorpName" runat="server" /><asp:Label id="lbInvoiceContent" runat="server" />
<asp:Label id="lbInvoiceRegNumber" runat="server" /><asp:Label id="lbInvoiceRegAddress" runat="server" /><asp:Label id="lbInvoiceRegTel" runat="server" />
<asp:Label id="lbInvoiceOpenBank" runat="server" /><asp:Label id="lbInvoiceBankAccount" runat="server" /><asp:Label id="lbInvoiceLinkAddress" runat="server" />
<asp:Label id="lbInvoiceLinkMan" runat="server" /><asp:Label id="lbInvoiceLinkTel" runat="server" /><asp:Label id="lbInvoiceRemark" runat="server" /></div>
<p><asp:Button id="btSave" runat="server" Text="提交订单" OnClick="btSave_Click" /></p>
</asp:Panel>
</div>
