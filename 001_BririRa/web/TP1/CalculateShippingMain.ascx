<%@ Control Language="C#" Inherits="BririRa.TP1.CalculateShippingMain" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="CalculateShippingMain">
<p>地区：<asp:DropDownList id="drlArea1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drlArea1_SelectedIndexChanged" />
<asp:DropDownList id="drlArea2" runat="server" /></p>
<p>重量(公斤)：<asp:TextBox id="txtWeight" runat="server" /> <asp:Button id="btCalculate" runat="server" Text="计算运费" OnClick="btCalculate_Click" />
<asp:Label id="lbMessage" runat="server" /></p>
<asp:DataGrid id="dgSendMode" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="SendMode" HeaderText="配送方式" />
<asp:BoundColumn DataField="Charge" HeaderText="运费" />
<asp:BoundColumn DataField="Explain" HeaderText="说明" />
</Columns>
</asp:DataGrid>
</div>
