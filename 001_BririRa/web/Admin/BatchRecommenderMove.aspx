<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.BatchRecommenderMove" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>推荐人转移</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:ImageButton id="ibtReturnPre" runat="server" AlternateText="返回" CausesValidation="false" OnClick="ibtReturnPre_Click" />
<p>
<asp:DropDownList id="drlClass1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drlClass1_SelectedIndexChanged" />
<asp:RangeValidator id="rvdClass1" runat="server" ControlToValidate="drlClass1" Type="Integer" MinimumValue="0" MaximumValue="2147483647" Display="Dynamic" />
&rarr;
<asp:DropDownList id="drlClass2" runat="server" />
<asp:RangeValidator id="rvdClass2" runat="server" ControlToValidate="drlClass2" Type="Integer" MinimumValue="0" MaximumValue="2147483647" Display="Dynamic" />
<asp:Button id="btSave" runat="server" OnClick="btSave_Click" />
<asp:Label id="lblMessage" runat="server" />
</p>
<asp:CheckBox id="ckSelView" runat="server" AutoPostBack="true" OnCheckedChanged="ckSelView_CheckedChanged" />
<asp:Panel id="PanList" runat="server" Visible="false">
<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="UserID">
<PagerStyle Visible="false" />
<Columns>
<asp:BoundColumn DataField="UserID" HeaderText="BatchRecommenderMoveTextUserID" />
<asp:BoundColumn DataField="UserName" HeaderText="BatchRecommenderMoveTextUserName" />
<asp:BoundColumn DataField="TrueName" HeaderText="BatchRecommenderMoveTextTrueName" />
<asp:BoundColumn DataField="RegDate" HeaderText="BatchRecommenderMoveTextRegDate" />
<asp:BoundColumn DataField="Tel" HeaderText="BatchRecommenderMoveTextTel" />
<asp:BoundColumn DataField="GradeName" HeaderText="BatchRecommenderMoveTextGrade" />
<asp:TemplateColumn><ItemTemplate><asp:CheckBox id="ckSelect" runat="server" /></ItemTemplate></asp:TemplateColumn>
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
</form>
</body>
</html>
