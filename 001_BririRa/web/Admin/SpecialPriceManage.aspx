<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.SpecialPriceManage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>特价商品</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Label id="lbEditID" runat="server" Visible="false" />
<asp:Panel id="Pan1" runat="server">
<asp:ImageButton id="btAddNew" runat="server" AlternateText="+" CausesValidation="false" OnClick="btAddNew_Click" />
<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="SPID">
<PagerStyle Visible="false" />
<Columns>
<asp:BoundColumn DataField="ProductNumber" HeaderText="SpecialPriceTextProductNumber" />
<asp:BoundColumn DataField="ProductName" HeaderText="SpecialPriceTextProductName" />
<asp:BoundColumn DataField="ProductSpec" HeaderText="SpecialPriceTextProductSpec" />
<asp:BoundColumn DataField="AddTime" HeaderText="SpecialPriceTextStartTime" />
<asp:BoundColumn DataField="EndTime" HeaderText="SpecialPriceTextEndTime" />
<asp:TemplateColumn HeaderText="SpecialPriceTextPrice"><ItemTemplate><asp:TextBox id="txtItemPrice" runat="server" Width="60px" Text='<%# DataBinder.Eval(Container.DataItem, "SpecialPrice", "{0:0.00}") %>' /><asp:CompareValidator id="cpvItemPrice" runat="server" ControlToValidate="txtItemPrice" Operator="DataTypeCheck" Type="Double" Display="Dynamic" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="TextOperate"><ItemTemplate><asp:Button id="btUpdate" runat="server" CommandName="Update" CausesValidation="false" /> <asp:Button id="btEdit" runat="server" CommandName="Edit" CausesValidation="false" /> <asp:Button id="btDelete" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<asp:Button id="btFirst" runat="server" CausesValidation="false" OnClick="btFirst_Click" />
<asp:Button id="btPre" runat="server" CausesValidation="false" OnClick="btPre_Click" />
<asp:Button id="btNext" runat="server" CausesValidation="false" OnClick="btNext_Click" />
<asp:Button id="btLast" runat="server" CausesValidation="false" OnClick="btLast_Click" />
<asp:Label id="lbPage" runat="server" />
<asp:TextBox id="txtPageNum" runat="server" Width="40px" /><asp:CompareValidator id="CompareValidator2" runat="server" ControlToValidate="txtPageNum" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ValidationGroup="Page" />
<asp:Button id="btGo" runat="server" Text="GO" ValidationGroup="Page" OnClick="btGo_Click" />
</asp:Panel>
<asp:Panel id="Pan2" runat="server" Visible="false">
<h3><asp:Label id="lbMessage" runat="server" /> <asp:ImageButton id="ibtReturn" runat="server" AlternateText="&lt;&lt;" CausesValidation="false" OnClick="ibtReturn_Click" /></h3>
<table>
<tr><td><%= myLanguagesDeal.GetMyString("SpecialPriceTextProduct") %></td><td>
<asp:DropDownList id="drlShowClassProduct" runat="server" /> <asp:TextBox id="txtKeyExist" runat="server" /> <asp:Button id="btFindExist" runat="server" Text="Find" CausesValidation="false" OnClick="btFindExist_Click" /><br />
<asp:DropDownList id="dlProductList" runat="server" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("SpecialPriceTextStartTime") %></td><td><asp:TextBox id="txtStartTime" runat="server" /><asp:RegularExpressionValidator id="revstarttime" runat="server" ControlToValidate="txtStartTime" Display="Dynamic" ValidationExpression="\d{4}-\d{1,2}-\d{1,2}( \d{1,2}:\d{1,2}(:\d{1,2})?)?" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("SpecialPriceTextEndTime") %></td><td><asp:TextBox id="txtEndTime" runat="server" /><asp:RegularExpressionValidator id="revendtime" runat="server" ControlToValidate="txtEndTime" Display="Dynamic" ValidationExpression="\d{4}-\d{1,2}-\d{1,2}( \d{1,2}:\d{1,2}(:\d{1,2})?)?" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("SpecialPriceTextPrice") %></td><td><asp:TextBox id="txtPrice" runat="server" /><asp:RequiredFieldValidator id="rfvPrice" runat="server" ControlToValidate="txtPrice" Display="Dynamic" /><asp:CompareValidator id="cvdPrice" runat="server" ControlToValidate="txtPrice" Operator="DataTypeCheck" Type="Double" Display="Dynamic" /></td></tr>
</table>
<asp:Button id="btSubmit" runat="server" OnClick="btSubmit_Click" />
<asp:Button id="btSave" runat="server" Visible="false" OnClick="btSave_Click" />
</asp:Panel>
<asp:Label id="lbInfo" runat="server" ForeColor="Red" />
</form>
</body>
</html>
