<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.UserTaobaoOFImport" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesManage" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesManage id="myLanguagesDeal" runat="server" />
<div class="UserTaobaoOFImport">
<asp:Label id="lbMsg" runat="server" />
<asp:Panel id="Pan1" runat="server">
	<p>下单时间 <asp:TextBox id="txtStartDate" runat="server" Columns="10" /> - <asp:TextBox id="txtEndDate" runat="server" Columns="10" />
		<asp:Button id="btFind" runat="server" Text="取淘宝订单" OnClick="btFind_Click" /></p>
</asp:Panel>
<asp:Panel id="Pan2" runat="server" Visible="False">
	<asp:DataGrid id="dgTaoBaoList" runat="server" AutoGenerateColumns="False" OnItemDataBound="dgTaoBaoList_ItemDataBound">
		<Columns>
			<asp:BoundColumn DataField="OutOFID" HeaderText="UserOrderFormImportTextOutOFID" />
			<asp:BoundColumn DataField="TrueName" HeaderText="UserOrderFormImportTextTrueName" />
			<asp:BoundColumn DataField="ProductName" HeaderText="UserOrderFormImportTextProductName" />
			<asp:BoundColumn DataField="Price" HeaderText="UserOrderFormImportTextPrice" />
			<asp:BoundColumn DataField="Amount" HeaderText="UserOrderFormImportTextAmount" />
			<asp:BoundColumn DataField="ProductNumber" HeaderText="商品编号" />
		</Columns>
	</asp:DataGrid>
	<p><asp:Button id="btSure" runat="server" Text="导入订单" OnClick="btSure_Click" /></p>
</asp:Panel>
<asp:Panel id="Pan3" runat="server" Visible="False">
	<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="False" OnItemDataBound="dgList_ItemDataBound">
		<Columns>
			<asp:BoundColumn DataField="OutOFID" HeaderText="UserOrderFormImportTextOutOFID" />
			<asp:BoundColumn DataField="TrueName" HeaderText="UserOrderFormImportTextTrueName" />
			<asp:BoundColumn DataField="Handset" HeaderText="UserOrderFormImportTextHandset" />
			<asp:BoundColumn DataField="Address" HeaderText="UserOrderFormImportTextAddress" />
			<asp:BoundColumn DataField="OFID" HeaderText="UserOrderFormImportTextOFID" />
			<asp:BoundColumn DataField="OFPayMode" HeaderText="UserOrderFormImportTextPayMode" />
			<asp:BoundColumn DataField="OFSendMode" HeaderText="UserOrderFormImportTextSendMode" />
			<asp:BoundColumn DataField="OFMoneySum" HeaderText="UserOrderFormImportTextMoneySum" />
			<asp:BoundColumn DataField="ImportResult" HeaderText="UserOrderFormImportTextResult" />
		</Columns>
	</asp:DataGrid>
</asp:Panel>
</div>
