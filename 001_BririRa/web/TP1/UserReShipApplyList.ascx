<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.UserReShipApplyList" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesManage" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesManage id="myLanguagesDeal" runat="server" />
<div class="UserReShipApplyList">
<asp:Label id="lbEditID" runat="server" Visible="False" />
<asp:Panel id="Pan1" runat="server">
	<p><asp:DropDownList id="drlFindKeyType" runat="server">
			<asp:ListItem Value="0">申请编号</asp:ListItem><asp:ListItem Value="1">订单号</asp:ListItem><asp:ListItem Value="2">收货人</asp:ListItem>
		</asp:DropDownList>
		<asp:TextBox id="txtFindKey" runat="server" />
		<asp:TextBox id="txtStartDate" runat="server" Columns="10" /> - <asp:TextBox id="txtEndDate" runat="server" Columns="10" />
		<asp:DropDownList id="drlSelState" runat="server">
			<asp:ListItem Value="-1">全部</asp:ListItem><asp:ListItem Value="0">待审核</asp:ListItem><asp:ListItem Value="1">已受理</asp:ListItem>
			<asp:ListItem Value="2">已寄回</asp:ListItem><asp:ListItem Value="3">审核通过</asp:ListItem><asp:ListItem Value="4">未通过</asp:ListItem>
			<asp:ListItem Value="5">完成</asp:ListItem>
		</asp:DropDownList>
		<asp:Button id="btSure" runat="server" Text="查询" OnClick="btSure_Click" CausesValidation="False" /></p>
	<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="False" DataKeyField="ReShipNum" AllowPaging="True" PageSize="10"
		OnItemCommand="dgList_ItemCommand" OnItemDataBound="dgList_ItemDataBound">
		<PagerStyle Visible="False" />
		<Columns>
			<asp:BoundColumn DataField="ReShipNum" HeaderText="UserReshipTextReShipNum" />
			<asp:BoundColumn DataField="OFID" HeaderText="UserReshipTextOFID" />
			<asp:BoundColumn DataField="InUserName" HeaderText="UserReshipTextInUserName" />
			<asp:BoundColumn DataField="ReShipTime" HeaderText="UserReshipTextReShipTime" />
			<asp:BoundColumn DataField="Money" HeaderText="UserReshipTextMoney" />
			<asp:BoundColumn DataField="ReshipState" HeaderText="UserReshipTextState" />
			<asp:TemplateColumn HeaderText="UserReshipTextOperation">
				<ItemTemplate><asp:Button id="btViewInf" runat="server" CommandName="ViewInf" CausesValidation="False" /></ItemTemplate>
			</asp:TemplateColumn>
		</Columns>
	</asp:DataGrid>
	<p><asp:LinkButton id="btFirst" runat="server" OnClick="btFirst_Click" CausesValidation="False" />
		<asp:LinkButton id="btPre" runat="server" OnClick="btPre_Click" CausesValidation="False" />
		<asp:LinkButton id="btNext" runat="server" OnClick="btNext_Click" CausesValidation="False" />
		<asp:LinkButton id="btLast" runat="server" OnClick="btLast_Click" CausesValidation="False" />
		<asp:Label id="lbPage" runat="server" />
		<asp:TextBox id="txtPageNum" runat="server" Columns="3" />
		<asp:CompareValidator id="cpvPageNum" runat="server" ControlToValidate="txtPageNum" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ValidationGroup="Page" />
		<asp:Button id="btGo" runat="server" Text="GO" OnClick="btGo_Click" ValidationGroup="Page" /></p>
</asp:Panel>
<asp:Panel id="Pan2" runat="server" Visible="False">
	<p><%= mstrReShipState %></p>
	<p><asp:Label id="lbCheckExplain1" runat="server" /></p>
</asp:Panel>
<asp:Panel id="Pan3" runat="server" Visible="False">
	<p><%= mstrReShipState %></p>
	<p><asp:Label id="lbCheckExplain2" runat="server" /></p>
	<p><asp:Label id="lbReShipAddress" runat="server" /></p>
	<p><asp:DropDownList id="drlReShipExpressCorp" runat="server" />
		<asp:TextBox id="txtReShipExpressNum" runat="server" MaxLength="50" />
		<asp:RequiredFieldValidator id="rfvExpressNum" runat="server" ControlToValidate="txtReShipExpressNum" Display="Dynamic" />
		<asp:Button id="btSubmit" runat="server" OnClick="btSubmit_Click" /></p>
	<p><asp:Label id="lbInfo" runat="server" ForeColor="Red" /></p>
</asp:Panel>
<asp:Panel id="Pan5" runat="server" Visible="False">
	<p><%= mstrReShipState %></p>
	<table>
		<tr><td>申请编号</td><td><asp:Label id="lbReShipNum" runat="server" /></td><td>申请时间</td><td><asp:Label id="lbReShipTime" runat="server" /></td></tr>
		<tr><td>联系人</td><td><asp:Label id="lbReShipInUserName" runat="server" /></td><td>电话</td><td><asp:Label id="lbReShipInTel" runat="server" /></td></tr>
		<tr><td>金额</td><td><asp:Label id="lbReShipMoney" runat="server" /></td><td>手机</td><td><asp:Label id="lbReShipInHandset" runat="server" /></td></tr>
		<tr><td>邮编</td><td><asp:Label id="lbReShipInPostCode" runat="server" /></td><td>E-mail</td><td><asp:Label id="lbReShipInEmail" runat="server" /></td></tr>
		<tr><td>快递公司</td><td><asp:Label id="lbReShipExpressCorp" runat="server" /></td><td>快递单号</td><td><asp:Label id="lbReShipExpressNum" runat="server" /></td></tr>
		<tr><td>地址</td><td colspan="3"><asp:Label id="lbReShipInAddress" runat="server" /></td></tr>
		<tr><td>申请说明</td><td colspan="3"><asp:Label id="lbApplyRemark" runat="server" /></td></tr>
		<tr><td>备注</td><td colspan="3"><asp:Label id="lbReShipRemark" runat="server" /></td></tr>
		<tr><td>审核说明</td><td colspan="3"><asp:Label id="lbReCheckExplain" runat="server" /></td></tr>
	</table>
</asp:Panel>
<asp:Panel id="Pan4" runat="server" Visible="False">
	<asp:DataGrid id="dgShopping" runat="server" AutoGenerateColumns="False" OnItemDataBound="dgShopping_ItemDataBound">
		<Columns>
			<asp:BoundColumn DataField="ProductName" HeaderText="UserReshipTextProductName" />
			<asp:BoundColumn DataField="ProductNumber" HeaderText="UserReshipTextProductNumber" />
			<asp:BoundColumn DataField="Price" HeaderText="UserReshipTextPrice" />
			<asp:BoundColumn DataField="ReShipAmount" HeaderText="UserReshipTextAmount" />
		</Columns>
	</asp:DataGrid>
</asp:Panel>
</div>
