<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.OrderDealAnalysis" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<%@ Register TagPrefix="asp" Namespace="System.Web.UI.DataVisualization.Charting" Assembly="System.Web.DataVisualization" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>销售分析</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Label id="lbEditID" runat="server" Visible="false" />
<asp:Panel id="Pan1" runat="server">
日期 <asp:TextBox id="txtStartDate" runat="server" Width="90px" /> - <asp:TextBox id="txtEndDate" runat="server" Width="90px" />
<asp:RadioButtonList id="rblType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
<asp:ListItem Value="0" Selected="True">按金额</asp:ListItem>
<asp:ListItem Value="1">按笔数</asp:ListItem>
</asp:RadioButtonList>
<asp:Button id="btFind" runat="server" Text="查找" OnClick="btFind_Click" />
</asp:Panel>
<asp:Chart id="Chart1" runat="server" Width="700px" Height="300px">
<Series><asp:Series Name="Series1" /></Series>
<ChartAreas><asp:ChartArea Name="ChartArea1" /></ChartAreas>
</asp:Chart>
<asp:Chart id="Chart2" runat="server" Width="700px" Height="300px">
<Series><asp:Series Name="Series1" /></Series>
<ChartAreas><asp:ChartArea Name="ChartArea1" /></ChartAreas>
</asp:Chart>
<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="false" OnItemDataBound="dgList_ItemDataBound">
<Columns>
<asp:BoundColumn DataField="OrderFormNo" HeaderText="OrderFormNo" />
<asp:BoundColumn DataField="OrderFormUser" HeaderText="OrderFormUser" />
<asp:BoundColumn DataField="OrderFormNum" HeaderText="OrderFormNum" />
<asp:BoundColumn DataField="OrderFormMoney" HeaderText="OrderFormMoney" />
<asp:BoundColumn DataField="OrderFormMoneyAverage" HeaderText="OrderFormMoneyAverage" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
