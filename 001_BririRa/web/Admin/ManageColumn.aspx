<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.ColumnManage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>栏目管理</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Label id="lbEditID" runat="server" Visible="false" />
<asp:Panel id="Pan1" runat="server">
<asp:ImageButton id="btAddNew" runat="server" AlternateText="+" CausesValidation="false" OnClick="btAddNew_Click" />
<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="false" DataKeyField="ID">
<Columns>
<asp:BoundColumn DataField="Title" HeaderText="ColumnTextTitle" />
<asp:TemplateColumn HeaderText="TextTaxis"><ItemTemplate><asp:TextBox id="txtNOrder" runat="server" Width="40px" Text='<%# DataBinder.Eval(Container.DataItem, "Order") %>' /><asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="txtNOrder" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="TextIsShow"><ItemTemplate><asp:CheckBox id="ChkisShow" runat="server" Checked='<%# DataBinder.Eval(Container.DataItem, "IsShow") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="TextOperation"><ItemTemplate><asp:Button id="btUpdate" runat="server" CommandName="Update" CausesValidation="false" /> <asp:Button id="btEdit" runat="server" CommandName="Edit" CausesValidation="false" /> <asp:Button id="btDelete" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel id="Pan2" runat="server" Visible="false">
<h3><asp:Label id="lbMessage" runat="server" /> <asp:ImageButton id="ibtReturn" runat="server" AlternateText="&lt;&lt;" CausesValidation="false" OnClick="ibtReturn_Click" />
<asp:DropDownList id="drlSelectInput" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="drlSelectInput_SelectedIndexChanged" /></h3>
<table>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextPageType") %></td><td><asp:DropDownList id="drlPageType" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="drlPageType_SelectedIndexChanged">
<asp:ListItem Value="0" Selected="True">0</asp:ListItem><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="2">2</asp:ListItem></asp:DropDownList></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextTitle") %></td><td><asp:TextBox id="txtTitle" runat="server" /><asp:RequiredFieldValidator id="rfvTitle" runat="server" ControlToValidate="txtTitle" Display="Dynamic" />
<asp:TextBox id="txtTitleColor" runat="server" Width="70px" /> <asp:CheckBox id="ckIsBold" runat="server" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextFather") %></td><td><asp:DropDownList id="drlFather" runat="server" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextImgTitle") %></td><td><asp:TextBox id="txtImgTitle" runat="server" Width="300px" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("TextIsShow") %></td><td><asp:CheckBox id="ckSelShow" runat="server" Checked="true" /> <asp:CheckBox id="ckIsPcShow" runat="server" Text="PC" Checked="true" /> <asp:CheckBox id="ckIsMobileShow" runat="server" Text="Mobile" Checked="true" /> <asp:CheckBox id="ckIsMiniShow" runat="server" Text="Mini" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("TextTaxis") %></td><td><asp:TextBox id="txtOrder" runat="server" Width="60px" /><asp:RequiredFieldValidator id="rfvOrder" runat="server" ControlToValidate="txtOrder" Display="Dynamic" /><asp:CompareValidator id="cpvOrder" runat="server" ControlToValidate="txtOrder" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextTargetMode") %></td><td><asp:RadioButtonList id="rblTargetMode" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="0" Selected="True">0</asp:ListItem><asp:ListItem Value="1">1</asp:ListItem></asp:RadioButtonList></td></tr>
</table>
<asp:Panel id="Pan3" runat="server">
<table>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextLinkUrl") %></td><td><asp:TextBox id="txtLinkUrl" runat="server" Width="300px" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextContent") %></td><td><textarea id="txtContent" rows="10" cols="70" runat="server"></textarea></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextWebTitle") %></td><td><asp:TextBox id="txtWebTitle" runat="server" Width="300px" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextKeywords") %></td><td><asp:TextBox id="txtKeywords" runat="server" Width="300px" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("ColumnTextDescription") %></td><td><asp:TextBox id="txtDescription" runat="server" Width="300px" /></td></tr>
</table>
</asp:Panel>
<p><asp:Button id="btSubmit" runat="server" OnClick="btSubmit_Click" /> <asp:Button id="btSave" runat="server" OnClick="btSave_Click" /></p>
</asp:Panel>
<p><asp:Label id="lbInfo" runat="server" /></p>
</form>
</body>
</html>
