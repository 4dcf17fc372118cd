<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ManualOrderFormEdit" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="ManualOrderFormEdit">
<asp:Label id="lbSendModeHide" runat="server" Visible="False" />
<asp:Label id="lbPackIDHide" runat="server" Visible="False" />
<asp:Label id="lbPayModeHide" runat="server" Visible="False" />
<%-- 手工商品所用的商品ID(每行占一个) --%>
<asp:Label id="lbProductID" runat="server" Visible="False" Text="9001,9002,9003,9004,9005" />
<asp:Label id="lbGotoUrl" runat="server" Visible="False" />
<asp:Panel id="Pan1" runat="server">
	<table>
		<tr><td>商品名称</td><td><asp:TextBox id="txtProductName" runat="server" />
			<asp:RequiredFieldValidator id="rfvProductName" runat="server" ControlToValidate="txtProductName" ErrorMessage="*" ValidationGroup="Add" /></td></tr>
		<tr><td>单价</td><td><asp:TextBox id="txtPrice" runat="server" Columns="8" /></td></tr>
		<tr><td>数量</td><td><asp:TextBox id="txtAmount" runat="server" Columns="4" Text="1" />
			<asp:RequiredFieldValidator id="rfvAmount" runat="server" ControlToValidate="txtAmount" ErrorMessage="*" ValidationGroup="Add" />
			<asp:CompareValidator id="cpvAmount" runat="server" ControlToValidate="txtAmount" Operator="DataTypeCheck" Type="Integer" ErrorMessage="*" ValidationGroup="Add" /></td></tr>
		<tr><td><asp:Label id="lbAttribute01" runat="server" Text="颜色" /></td><td><asp:TextBox id="txtAttribute01" runat="server" /></td></tr>
		<tr><td><asp:Label id="lbAttribute02" runat="server" Text="尺码" /></td><td><asp:TextBox id="txtAttribute02" runat="server" /></td></tr>
		<tr><td><asp:Label id="lbAttribute03" runat="server" Text="型号" /></td><td><asp:TextBox id="txtAttribute03" runat="server" /></td></tr>
		<tr><td><asp:Label id="lbAttribute04" runat="server" Text="材质" /></td><td><asp:TextBox id="txtAttribute04" runat="server" /></td></tr>
		<tr><td><asp:Label id="lbAttribute05" runat="server" Text="其他" /></td><td><asp:TextBox id="txtAttribute05" runat="server" /></td></tr>
		<tr><td>备注</td><td><asp:TextBox id="txtOtherRemark1" runat="server" /> <asp:TextBox id="txtOtherRemark2" runat="server" /> <asp:TextBox id="txtOtherRemark3" runat="server" /></td></tr>
		<tr><td></td><td><asp:ImageButton id="ibtAdd" runat="server" AlternateText="加入" ImageUrl="~/images/add.gif" OnClick="ibtAdd_Click" ValidationGroup="Add" />
			<asp:Button id="btAdd" runat="server" Text="加入" OnClick="btAdd_Click" ValidationGroup="Add" /></td></tr>
	</table>
	<asp:DataGrid id="dgShopping" runat="server" AutoGenerateColumns="False" DataKeyField="ProductKey">
		<Columns>
			<asp:BoundColumn DataField="PRoD" HeaderText="序号" />
			<asp:TemplateColumn HeaderText="商品">
				<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "ProductName") %>
					<asp:TextBox id="txtItemID" runat="server" Visible="False" Text='<%# DataBinder.Eval(Container.DataItem, "ItemID") %>' />
					<asp:TextBox id="txtItemName" runat="server" Visible="False" Text='<%# DataBinder.Eval(Container.DataItem, "ProductName1") %>' />
					<asp:TextBox id="txtItemSpeciality" runat="server" Visible="False" Text='<%# DataBinder.Eval(Container.DataItem, "Speciality") %>' /></ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn HeaderText="备注">
				<ItemTemplate><asp:TextBox id="txtItemOtherRemark1" runat="server" Columns="8" Text='<%# DataBinder.Eval(Container.DataItem, "bApprialType") %>' />
					<asp:TextBox id="txtItemOtherRemark2" runat="server" Columns="8" Text='<%# DataBinder.Eval(Container.DataItem, "OtherRemark2") %>' />
					<asp:TextBox id="txtItemOtherRemark3" runat="server" Columns="8" Text='<%# DataBinder.Eval(Container.DataItem, "FLOATid") %>' /></ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn HeaderText="数量">
				<ItemTemplate><asp:TextBox id="txtItemAmount" runat="server" Columns="4" Text='<%# DataBinder.Eval(Container.DataItem, "Amount") %>' /></ItemTemplate>
			</asp:TemplateColumn>
			<asp:TemplateColumn>
				<ItemTemplate><asp:Button id="btDelete" runat="server" CommandName="Delete" CausesValidation="False" /></ItemTemplate>
			</asp:TemplateColumn>
		</Columns>
	</asp:DataGrid>
	<p><asp:Button id="btSure1" runat="server" Text="下一步" OnClick="btSure1_Click" CausesValidation="False" /></p>
</asp:Panel>
<asp:Panel id="Pan2" runat="server" Visible="False">
	<table>
		<tr><td>收货人</td><td><asp:TextBox id="txtTrueName" runat="server" />
			<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtTrueName" ErrorMessage="*" /></td></tr>
		<tr><td>英文名</td><td><asp:TextBox id="txtTrueName2" runat="server" /></td></tr>
		<tr><td>性别</td><td><asp:RadioButtonList id="rblSex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
			<asp:ListItem Value="0">先生</asp:ListItem><asp:ListItem Value="1">女士</asp:ListItem></asp:RadioButtonList></td></tr>
		<tr><td>地区</td><td><asp:TextBox id="txtAreaOne" runat="server" /> <asp:TextBox id="txtCity" runat="server" /></td></tr>
		<tr><td>地址</td><td><asp:TextBox id="txtAddress" runat="server" Columns="40" />
			<asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="txtAddress" ErrorMessage="*" /></td></tr>
		<tr><td>Email</td><td><asp:TextBox id="txtEmail" runat="server" />
			<asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="*" /></td></tr>
		<tr><td>邮编</td><td><asp:TextBox id="txtPostCode" runat="server" Columns="8" /></td></tr>
		<tr><td>电话</td><td><asp:TextBox id="txtTEL" runat="server" /></td></tr>
		<tr><td>手机</td><td><asp:TextBox id="txtHandset" runat="server" /></td></tr>
	</table>
	<asp:Panel id="PanSendArea" runat="server"><asp:DropDownList id="drlSendArea" runat="server" AutoPostBack="True" OnSelectedIndexChanged="drlSendArea_SelectedIndexChanged" /></asp:Panel>
	<asp:DataGrid id="dgSendMode" runat="server" AutoGenerateColumns="False" ShowHeader="False">
		<Columns>
			<asp:TemplateColumn><ItemTemplate><asp:Label id="lbrbSendMode" runat="server" /></ItemTemplate></asp:TemplateColumn>
			<asp:BoundColumn DataField="SendMode" />
			<asp:BoundColumn DataField="Paysendplus" />
			<asp:BoundColumn DataField="SendExplain" />
		</Columns>
	</asp:DataGrid>
	<asp:DataGrid id="dgPayMode" runat="server" AutoGenerateColumns="False" ShowHeader="False">
		<Columns>
			<asp:TemplateColumn><ItemTemplate><asp:Label id="lbrbPayMode" runat="server" /></ItemTemplate></asp:TemplateColumn>
			<asp:BoundColumn DataField="PayMode" />
			<asp:BoundColumn DataField="PayExplain" />
		</Columns>
	</asp:DataGrid>
	<asp:Panel id="PanPack" runat="server"><asp:Label id="lbSelPackTitle" runat="server" Text="包装：" />
		<label><input type="radio" name="rbPackID" value="0" checked />不需要</label>
		<asp:DataList id="dlPackInf" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><ItemTemplate><label><input type="radio" name="rbPackID"
			value='<%# ((DSStructon.clsMain.stPackInf)Container.DataItem).PackID %>' /><%# ((DSStructon.clsMain.stPackInf)Container.DataItem).PackTitle %>
			<%# ((DSStructon.clsMain.stPackInf)Container.DataItem).Price %></label></ItemTemplate></asp:DataList></asp:Panel>
	<p>备注 <asp:TextBox id="txtRemark" runat="server" TextMode="MultiLine" Rows="3" Columns="40" /></p>
	<p><asp:CheckBox id="chkInvoice" runat="server" Text="需要发票" /></p>
	<p><asp:Button id="btPre2" runat="server" Text="上一步" OnClick="btPre2_Click" CausesValidation="False" />
		<asp:Button id="btSure2" runat="server" Text="保存订单" OnClick="btSure2_Click" /></p>
</asp:Panel>
<asp:Panel id="Pan3" runat="server" Visible="False">
	<asp:Label id="lbResult" runat="server" />
	<p>订单号：<asp:Label id="lbResultOFID" runat="server" /> 付款方式：<asp:Label id="lbResultPayMode" runat="server" />
		<asp:Label id="lbResultPayExplain" runat="server" /> 时间：<asp:Label id="lbResultOFTime" runat="server" /></p>
</asp:Panel>
</div>
