<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.OrderFormManage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>订单管理</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<p>
关键字 <asp:TextBox id="txtKey" runat="server" />
下单日期 <asp:TextBox id="txtStartDate" runat="server" Width="90px" /> - <asp:TextBox id="txtEndDate" runat="server" Width="90px" />
<asp:Button id="btFind" runat="server" Text="查找" OnClick="btFind_Click" />
<asp:LinkButton id="lkbOFToExcel" runat="server" Text="导出 Excel" OnClick="lkbOFToExcel_Click" />
<asp:ImageButton id="btAddNew" runat="server" AlternateText="+" OnClick="btAddNew_Click" />
<a href="OrderDealAnalysis.aspx">销售分析</a>
</p>
<asp:DataGrid id="dgShopping" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="OFID" HeaderText="OrderFormTextOFID" />
<asp:BoundColumn DataField="OFTime" HeaderText="OrderFormTextOFTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
<asp:BoundColumn DataField="InUserName" HeaderText="OrderFormTextInUserName" />
<asp:BoundColumn DataField="OFMoneySum" HeaderText="OrderFormTextMoneySum" DataFormatString="{0:0.00}" />
<asp:TemplateColumn HeaderText="TextOperate"><ItemTemplate>
<a target="_blank" href='OrderFormManage.aspx?OrderID=<%# DataBinder.Eval(Container.DataItem, "OFID") %>'>打印</a>
<a target="_blank" href='ExpressPrint.aspx?Courier=1&amp;OrderID=<%# DataBinder.Eval(Container.DataItem, "OFID") %>'>快递单</a>
<a target="_blank" href='../Supplier/PreparinggoodsManage.aspx?OrderID=<%# DataBinder.Eval(Container.DataItem, "OFID") %>'>配货单</a>
<a target="_blank" href='ViewOFBill.aspx?OrderID=<%# DataBinder.Eval(Container.DataItem, "OFID") %>'>收款单</a>
</ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<asp:DataGrid id="dgShopping2" runat="server" AutoGenerateColumns="false" OnItemDataBound="dgShopping2_ItemDataBound" />
<asp:DataGrid id="dgShopping3" runat="server" AutoGenerateColumns="false" OnItemDataBound="dgShopping3_ItemDataBound" />
</form>
</body>
</html>
