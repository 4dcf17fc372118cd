<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.SendRulesManage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>配送规则</title>
<script type="text/javascript">
function popUpWin(url, name, left, top, width, height) {
	window.open(url, name, 'left=' + left + ',top=' + top + ',width=' + width + ',height=' + height + ',scrollbars=yes,resizable=yes');
}
</script>
</head>
<body>
<form id="Form1" runat="server" enctype="multipart/form-data">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Label id="lbEditID" runat="server" Visible="false" />
<asp:Panel id="Pan1" runat="server">
<asp:ImageButton id="btAddNew" runat="server" AlternateText="+" CausesValidation="false" OnClick="btAddNew_Click" />
<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="false" DataKeyField="SendID"
	OnItemDataBound="dgList_ItemDataBound" OnEditCommand="dgList_EditCommand" OnDeleteCommand="dgList_DeleteCommand" OnUpdateCommand="dgList_UpdateCommand">
<Columns>
<asp:BoundColumn DataField="SendMode" HeaderText="SendModeTextSendMode" />
<asp:BoundColumn DataField="BasePrice" HeaderText="SendModeTextBasePrice" DataFormatString="{0:0.00}" />
<asp:BoundColumn DataField="ChargeMode" HeaderText="SendModeTextChargeModeName" />
<asp:BoundColumn DataField="DepotInf" HeaderText="SendRulesTextDepot" />
<asp:TemplateColumn HeaderText="TextTaxis"><ItemTemplate><asp:TextBox id="txtNOrder" runat="server" Width="40px" Text='<%# DataBinder.Eval(Container.DataItem, "SendOrder") %>' /><asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="txtNOrder" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="TextIsShow"><ItemTemplate><asp:CheckBox id="ckIsShow" runat="server" Checked='<%# DataBinder.Eval(Container.DataItem, "IsShow") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="TextOperate"><ItemTemplate><asp:Button id="btUpdate" runat="server" CommandName="Update" CausesValidation="false" /> <asp:Button id="btEdit" runat="server" CommandName="Edit" CausesValidation="false" /> <asp:Button id="btDelete" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel id="Pan2" runat="server" Visible="false">
<h3><asp:Label id="lbMessage" runat="server" /> <asp:ImageButton id="ibtReturn" runat="server" AlternateText="&lt;&lt;" CausesValidation="false" OnClick="ibtReturn_Click" /></h3>
<table>
<tr><td><%= myLanguagesDeal.GetMyString("SendModeTextSendMode") %></td><td><asp:TextBox id="txtSendMode" runat="server" /><asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtSendMode" Display="Dynamic" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("SendRulesTextWeight") %></td><td><asp:TextBox id="txtMinWeight" runat="server" Width="60px" Text="0" /><asp:CompareValidator id="cpvMinWeight" runat="server" ControlToValidate="txtMinWeight" Operator="DataTypeCheck" Type="Double" Display="Dynamic" /> - <asp:TextBox id="txtMaxWeight" runat="server" Width="60px" Text="0" /><asp:CompareValidator id="cpvMaxWeight" runat="server" ControlToValidate="txtMaxWeight" Operator="DataTypeCheck" Type="Double" Display="Dynamic" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("SendRulesTextUserGrade") %></td><td><asp:CheckBoxList id="cblUserGrade" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("TextTaxis") %></td><td><asp:TextBox id="txtOrder" runat="server" Width="60px" /><asp:RequiredFieldValidator id="rfvOrder" runat="server" ControlToValidate="txtOrder" Display="Dynamic" /><asp:CompareValidator id="cpvOrder" runat="server" ControlToValidate="txtOrder" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" /> <asp:CheckBox id="ckSelShow" runat="server" Checked="true" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("SendRulesTextDepot") %></td><td><asp:CheckBoxList id="cblDepotPurview" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td><%= myLanguagesDeal.GetMyString("SendRulesTextRulesType") %></td><td><asp:RadioButtonList id="rblRulesType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rblRulesType_SelectedIndexChanged">
<asp:ListItem Value="0" Selected="True">0</asp:ListItem><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="2">2</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem>
</asp:RadioButtonList></td></tr>
<tr><td></td><td>
<asp:Panel id="PanRulesType1" runat="server">
<%= myLanguagesDeal.GetMyString("SendRulesTextStartValue") %> <asp:TextBox id="txtStartValue" runat="server" Width="60px" Text="" /><asp:CompareValidator id="cpvStartValue" runat="server" ControlToValidate="txtStartValue" Operator="DataTypeCheck" Type="Double" Display="Dynamic" ValidationGroup="Rules" /><asp:RequiredFieldValidator id="rfvStartValue" runat="server" ControlToValidate="txtStartValue" Display="Dynamic" ValidationGroup="Rules" />
<%= myLanguagesDeal.GetMyString("SendRulesTextStartCharge") %> <asp:TextBox id="txtStartCharge" runat="server" Width="60px" Text="" /><asp:CompareValidator id="cpvStartCharge" runat="server" ControlToValidate="txtStartCharge" Operator="DataTypeCheck" Type="Double" Display="Dynamic" ValidationGroup="Rules" /><asp:RequiredFieldValidator id="rfvStartCharge" runat="server" ControlToValidate="txtStartCharge" Display="Dynamic" ValidationGroup="Rules" />
<%= myLanguagesDeal.GetMyString("SendRulesTextLadderValue") %> <asp:TextBox id="txtLadderValue" runat="server" Width="60px" Text="" /><asp:CompareValidator id="cpvLadderValue" runat="server" ControlToValidate="txtLadderValue" Operator="DataTypeCheck" Type="Double" Display="Dynamic" ValidationGroup="Rules" /><asp:RequiredFieldValidator id="rfvLadderValue" runat="server" ControlToValidate="txtLadderValue" Display="Dynamic" ValidationGroup="Rules" />
<%= myLanguagesDeal.GetMyString("SendRulesTextLadderCharge") %> <asp:TextBox id="txtLadderCharge" runat="server" Width="60px" Text="" /><asp:CompareValidator id="cpvLadderCharge" runat="server" ControlToValidate="txtLadderCharge" Operator="DataTypeCheck" Type="Double" Display="Dynamic" ValidationGroup="Rules" /><asp:RequiredFieldValidator id="rfvLadderCharge" runat="server" ControlToValidate="txtLadderCharge" Display="Dynamic" ValidationGroup="Rules" />
<%= myLanguagesDeal.GetMyString("SendRulesTextEndValue") %> <asp:TextBox id="txtEndValue" runat="server" Width="60px" Text="" /><asp:CompareValidator id="cpvEndValue" runat="server" ControlToValidate="txtEndValue" Operator="DataTypeCheck" Type="Double" Display="Dynamic" ValidationGroup="Rules" />
<%= myLanguagesDeal.GetMyString("SendRulesTextEndCharge") %> <asp:TextBox id="txtEndCharge" runat="server" Width="60px" Text="" /><asp:CompareValidator id="cpvEndCharge" runat="server" ControlToValidate="txtEndCharge" Operator="DataTypeCheck" Type="Double" Display="Dynamic" ValidationGroup="Rules" />
</asp:Panel>
<asp:Panel id="PanRulesType2" runat="server" Visible="false">
<%= myLanguagesDeal.GetMyString("SendRulesTextCsvFile") %> <input id="myfile" type="file" runat="server" />
</asp:Panel>
<asp:ListBox id="ltbAreaID" runat="server" Visible="false" SelectionMode="Multiple" />
<asp:TreeView id="tvArea" runat="server" PopulateNodesFromClient="false" ShowLines="true" OnTreeNodePopulate="tvArea_TreeNodePopulate" />
<asp:Button id="btLadderAddItem" runat="server" ValidationGroup="Rules" OnClick="btLadderAddItem_Click" />
<asp:Button id="btLadderAddItem2" runat="server" Visible="false" CausesValidation="false" OnClick="btLadderAddItem2_Click" />
</td></tr>
</table>
<asp:Panel id="PanRulesTypeList1" runat="server">
<asp:DataGrid id="dgLadderItem" runat="server" AutoGenerateColumns="false" DataKeyField="RulesID" OnItemDataBound="dgLadderItem_ItemDataBound" OnDeleteCommand="dgLadderItem_DeleteCommand">
<Columns>
<asp:TemplateColumn HeaderText="SendRulesTextStartValue"><ItemTemplate><asp:TextBox id="txtItemStartValue" runat="server" Width="50px" Text='<%# DataBinder.Eval(Container.DataItem, "StartValue") %>' /><asp:CompareValidator id="cpvItemStartValue" runat="server" ControlToValidate="txtItemStartValue" Operator="DataTypeCheck" Type="Double" Display="Dynamic" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="SendRulesTextStartCharge"><ItemTemplate><asp:TextBox id="txtItemStartCharge" runat="server" Width="50px" Text='<%# DataBinder.Eval(Container.DataItem, "StartCharge") %>' /><asp:CompareValidator id="cpvItemStartCharge" runat="server" ControlToValidate="txtItemStartCharge" Operator="DataTypeCheck" Type="Double" Display="Dynamic" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="SendRulesTextLadderValue"><ItemTemplate><asp:TextBox id="txtItemLadderValue" runat="server" Width="50px" Text='<%# DataBinder.Eval(Container.DataItem, "LadderValue") %>' /><asp:CompareValidator id="cpvItemLadderValue" runat="server" ControlToValidate="txtItemLadderValue" Operator="DataTypeCheck" Type="Double" Display="Dynamic" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="SendRulesTextLadderCharge"><ItemTemplate><asp:TextBox id="txtItemLadderCharge" runat="server" Width="50px" Text='<%# DataBinder.Eval(Container.DataItem, "LadderCharge") %>' /><asp:CompareValidator id="cpvItemLadderCharge" runat="server" ControlToValidate="txtItemLadderCharge" Operator="DataTypeCheck" Type="Double" Display="Dynamic" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="SendRulesTextEndValue"><ItemTemplate><asp:TextBox id="txtItemEndValue" runat="server" Width="50px" Text='<%# DataBinder.Eval(Container.DataItem, "EndValue") %>' /><asp:CompareValidator id="cpvItemEndValue" runat="server" ControlToValidate="txtItemEndValue" Operator="DataTypeCheck" Type="Double" Display="Dynamic" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="SendRulesTextEndCharge"><ItemTemplate><asp:TextBox id="txtItemEndCharge" runat="server" Width="50px" Text='<%# DataBinder.Eval(Container.DataItem, "EndCharge") %>' /><asp:CompareValidator id="cpvItemEndCharge" runat="server" ControlToValidate="txtItemEndCharge" Operator="DataTypeCheck" Type="Double" Display="Dynamic" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="SendRulesTextArea"><ItemTemplate><asp:Label id="lbItemAreaID" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem, "AreaID") %>' /><asp:TextBox id="txtItemAreaID" runat="server" ReadOnly="true" Width="200px" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="SendRulesTextRulesType"><ItemTemplate><asp:Label id="lbItemRulesType" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem, "RulesType") %>' /><%# DataBinder.Eval(Container.DataItem, "RulesTypeText") %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="TextOperate"><ItemTemplate><asp:Button id="btDelete" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel id="PanRulesTypeList2" runat="server" Visible="false">
<asp:DataGrid id="dgLadderItem2" runat="server" AutoGenerateColumns="false" DataKeyField="RulesID" OnItemDataBound="dgLadderItem2_ItemDataBound" OnDeleteCommand="dgLadderItem2_DeleteCommand">
<Columns>
<asp:TemplateColumn HeaderText="SendRulesTextArea"><ItemTemplate><asp:Label id="lbItemAreaID" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem, "AreaID") %>' /><asp:TextBox id="txtItemAreaID" runat="server" ReadOnly="true" Width="200px" /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="SendRulesTextRulesType"><ItemTemplate><asp:Label id="lbItemRulesType" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem, "RulesType") %>' /><%# DataBinder.Eval(Container.DataItem, "RulesTypeText") %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="SendRulesTextLadderID"><ItemTemplate><asp:Label id="lbItemLadderID" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "LadderID") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="SendRulesTextViewLadder"><ItemTemplate><%# DataBinder.Eval(Container.DataItem, "ViewLadder") %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="TextOperate"><ItemTemplate><asp:Button id="btDelete" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</asp:Panel>
<p><%= myLanguagesDeal.GetMyString("SendModeTextExplain") %><br /><textarea id="txtContent" runat="server" rows="4" cols="60"></textarea></p>
<p><%= myLanguagesDeal.GetMyString("SendModeTextPrintFormat") %><br /><textarea id="txtPrintFormat" runat="server" rows="4" cols="60"></textarea></p>
<asp:Button id="btSubmit" runat="server" OnClick="btSubmit_Click" />
<asp:Button id="btSave" runat="server" Visible="false" OnClick="btSave_Click" />
<asp:Button id="btSubmit2" runat="server" Visible="false" OnClick="btSubmit2_Click" />
<asp:Button id="btSave2" runat="server" Visible="false" OnClick="btSave2_Click" />
</asp:Panel>
<asp:Label id="lbInfo" runat="server" ForeColor="Red" />
</form>
</body>
</html>
