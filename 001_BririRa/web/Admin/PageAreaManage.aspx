<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.PageAreaManage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>页面区域</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Label id="lbEditID" runat="server" Visible="false" />
<asp:Panel id="Pan1" runat="server">
<asp:ImageButton id="btAddNew" runat="server" AlternateText="+" CausesValidation="false" OnClick="btAddNew_Click" />
<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="false" DataKeyField="AreaID" AllowPaging="true">
<PagerStyle Visible="false" />
<Columns>
<asp:BoundColumn DataField="AreaTitle" />
<asp:BoundColumn DataField="ShowSiteInf" />
<asp:TemplateColumn><ItemTemplate><asp:TextBox id="txtNOrder" runat="server" Width="40px" Text='<%# DataBinder.Eval(Container.DataItem, "AreaOrder") %>' /><asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="txtNOrder" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn><ItemTemplate><asp:CheckBox id="ChkisShow" runat="server" Checked='<%# DataBinder.Eval(Container.DataItem, "IsShow") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn><ItemTemplate><asp:Button id="btUpdate" runat="server" CommandName="Update" CausesValidation="false" /> <asp:Button id="btEdit" runat="server" CommandName="Edit" CausesValidation="false" /> <asp:Button id="btDelete" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<p><asp:Button id="btFirst" runat="server" CausesValidation="false" OnClick="btFirst_Click" /> <asp:Button id="btPre" runat="server" CausesValidation="false" OnClick="btPre_Click" />
<asp:Button id="btNext" runat="server" CausesValidation="false" OnClick="btNext_Click" /> <asp:Button id="btLast" runat="server" CausesValidation="false" OnClick="btLast_Click" />
<asp:Label id="lbPage" runat="server" /> <asp:TextBox id="txtPageNum" runat="server" Width="30px" /><asp:CompareValidator id="CompareValidator2" runat="server" ControlToValidate="txtPageNum" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ValidationGroup="Page" />
<asp:Button id="btGo" runat="server" Text="Go" ValidationGroup="Page" OnClick="btGo_Click" /></p>
</asp:Panel>
<asp:Panel id="Pan2" runat="server" Visible="false">
<h3><asp:Label id="lbMessage" runat="server" /> <asp:ImageButton id="ibtReturn" runat="server" AlternateText="&lt;&lt;" CausesValidation="false" OnClick="ibtReturn_Click" /></h3>
<table>
<tr><td><%= myLanguagesDeal.GetMyString("PageAreaTextTitle") %></td><td><asp:TextBox id="txtTitle" runat="server" /><asp:RequiredFieldValidator id="rfvtitle" runat="server" ControlToValidate="txtTitle" Display="Dynamic" />
<asp:TextBox id="txtTitleColor" runat="server" Width="70px" /> <asp:CheckBox id="ckIsBold" runat="server" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("TextTaxis") %></td><td><asp:TextBox id="txtOrder" runat="server" Width="60px" /><asp:RequiredFieldValidator id="rfvOrder" runat="server" ControlToValidate="txtOrder" Display="Dynamic" /><asp:CompareValidator id="cvdOrder" runat="server" ControlToValidate="txtOrder" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("PageAreaTextPicUrl") %></td><td><asp:TextBox id="txtPicUrl" runat="server" Width="300px" />
H <asp:TextBox id="txtImageH" runat="server" Width="40px" /><asp:RequiredFieldValidator id="rfvImageH" runat="server" ControlToValidate="txtImageH" Display="Dynamic" /><asp:CompareValidator id="cpvImageH" runat="server" ControlToValidate="txtImageH" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" />
W <asp:TextBox id="txtImageW" runat="server" Width="40px" /><asp:RequiredFieldValidator id="rfvImageW" runat="server" ControlToValidate="txtImageW" Display="Dynamic" /><asp:CompareValidator id="cpvImageW" runat="server" ControlToValidate="txtImageW" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("PageAreaTextShowNumber") %></td><td><asp:TextBox id="txtShowNumber" runat="server" Width="40px" Text="8" /><asp:RequiredFieldValidator id="rfvShowNumber" runat="server" ControlToValidate="txtShowNumber" Display="Dynamic" /><asp:CompareValidator id="cpvShowNumber" runat="server" ControlToValidate="txtShowNumber" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" />
<%= myLanguagesDeal.GetMyString("PageAreaTextColumnsNumber") %> <asp:TextBox id="txtColumnsNumber" runat="server" Width="40px" Text="4" /><asp:RequiredFieldValidator id="rfvColumnsNumber" runat="server" ControlToValidate="txtColumnsNumber" Display="Dynamic" /><asp:CompareValidator id="cpvColumnsNumber" runat="server" ControlToValidate="txtColumnsNumber" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("PageAreaTextShowSite") %></td><td><asp:DropDownList id="drlShowSite" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="drlShowSite_SelectedIndexChanged">
<asp:ListItem Value="1" Selected="True">1</asp:ListItem><asp:ListItem Value="2">2</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem></asp:DropDownList>
<asp:DropDownList id="drlClass" runat="server" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("PageAreaTextMoreUrl") %></td><td><asp:TextBox id="txtMoreUrl" runat="server" Width="300px" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("PageAreaTextProduct") %></td><td>
<asp:DropDownList id="drlShowClassProduct" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="drlShowClassProduct_SelectedIndexChanged" />
<asp:TextBox id="txtKeyExist" runat="server" /> <asp:Button id="btFindExist" runat="server" CausesValidation="false" OnClick="btFindExist_Click" /><br />
<table><tr><td><asp:ListBox id="lbLeft" runat="server" SelectionMode="Multiple" Rows="10" Width="260px" /></td>
<td><asp:Button id="btJoinProduct" runat="server" CausesValidation="false" OnClick="btJoinProduct_Click" /><br /><asp:Button id="btDelProduct" runat="server" CausesValidation="false" OnClick="btDelProduct_Click" /></td>
<td><asp:ListBox id="lbRight" runat="server" SelectionMode="Multiple" Rows="10" Width="260px" /></td></tr></table></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("PageAreaTextExplain") %></td><td><asp:TextBox id="txtExplain" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td></tr>
<tr><td></td><td><asp:CheckBox id="ckSelShow" runat="server" /></td></tr>
</table>
<p><asp:Button id="btSubmit" runat="server" OnClick="btSubmit_Click" /> <asp:Button id="btSave" runat="server" OnClick="btSave_Click" /></p>
</asp:Panel>
<p><asp:Label id="lbInfo" runat="server" /></p>
</form>
</body>
</html>
