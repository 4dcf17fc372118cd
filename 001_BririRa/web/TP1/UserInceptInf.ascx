<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.UserControl.UserInceptInf" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesManage" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesManage id="myLanguagesDeal" runat="server" />
<asp:Panel id="Pan1" runat="server" CssClass="UserInceptInf">
	<p><asp:LinkButton id="lbtAddNew" runat="server" OnClick="lbtAddNew_Click" CausesValidation="False" /></p>
	<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="False" DataKeyField="InceptID" AllowPaging="True" PageSize="10">
		<PagerStyle Visible="False" />
		<Columns>
			<asp:BoundColumn DataField="TrueName" HeaderText="收货人" />
			<asp:BoundColumn DataField="TrueName2" HeaderText="收货人 2" />
			<asp:BoundColumn DataField="Sex" HeaderText="性别" />
			<asp:BoundColumn DataField="AreaOne" HeaderText="地区" />
			<asp:BoundColumn DataField="AreaTwo" HeaderText="地区 2" />
			<asp:BoundColumn DataField="City" HeaderText="城市" />
			<asp:BoundColumn DataField="Address" HeaderText="地址" />
			<asp:BoundColumn DataField="PostCode" HeaderText="邮编" />
			<asp:BoundColumn DataField="Tel" HeaderText="电话" />
			<asp:BoundColumn DataField="Email" HeaderText="E-mail" />
			<asp:BoundColumn DataField="IsDefault" HeaderText="默认" />
			<asp:TemplateColumn>
				<ItemTemplate>
					<asp:Button id="btEdit" runat="server" CommandName="Edit" CausesValidation="False" />
					<asp:Button id="btDelete" runat="server" CommandName="Delete" CausesValidation="False" />
				</ItemTemplate>
			</asp:TemplateColumn>
		</Columns>
	</asp:DataGrid>
	<p><asp:Button id="btFirst" runat="server" OnClick="btFirst_Click" CausesValidation="False" />
		<asp:Button id="btPre" runat="server" OnClick="btPre_Click" CausesValidation="False" />
		<asp:Button id="btNext" runat="server" OnClick="btNext_Click" CausesValidation="False" />
		<asp:Button id="btLast" runat="server" OnClick="btLast_Click" CausesValidation="False" />
		<asp:Label id="lbPage" runat="server" />
		<asp:TextBox id="txtPageNum" runat="server" Columns="3" />
		<asp:CompareValidator id="CompareValidator2" runat="server" ControlToValidate="txtPageNum" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" ValidationGroup="Page" />
		<asp:Button id="btGo" runat="server" Text="GO" OnClick="btGo_Click" ValidationGroup="Page" /></p>
</asp:Panel>
<asp:Panel id="Pan2" runat="server" Visible="False" CssClass="UserInceptInfEdit">
	<p><asp:ImageButton id="ibtReturn" runat="server" AlternateText="返回" OnClick="ibtReturn_Click" CausesValidation="False" /></p>
	<table>
		<tr><td>收货人</td><td><asp:TextBox id="txtTrueName" runat="server" MaxLength="50" />
			<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtTrueName" Display="Dynamic" /></td></tr>
		<tr><td>收货人 2</td><td><asp:TextBox id="txtTrueName2" runat="server" MaxLength="50" /></td></tr>
		<tr><td>性别</td><td><asp:RadioButtonList id="rblSex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
			<asp:ListItem Value="0" Selected="True" /><asp:ListItem Value="1" /></asp:RadioButtonList></td></tr>
		<tr><td>地址</td><td><asp:TextBox id="txtAddress" runat="server" MaxLength="200" />
			<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txtAddress" Display="Dynamic" /></td></tr>
		<tr><td>邮编</td><td><asp:TextBox id="txtPostCode" runat="server" MaxLength="20" />
			<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="txtPostCode" Display="Dynamic" /></td></tr>
		<tr><td>电话</td><td><asp:TextBox id="txtTel" runat="server" MaxLength="50" />
			<asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="txtTel" Display="Dynamic" /></td></tr>
		<tr><td>E-mail</td><td><asp:TextBox id="txtEmail" runat="server" MaxLength="100" />
			<asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" Display="Dynamic"
				ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
		<tr><td>城市</td><td><asp:TextBox id="txtCity" runat="server" MaxLength="100" /></td></tr>
		<tr><td>地区</td><td><asp:DropDownList id="drlAreaOne" runat="server" /> <asp:DropDownList id="drlAreaTwo" runat="server" /></td></tr>
		<tr><td></td><td><asp:CheckBox id="ckIsDefault" runat="server" Text="默认收货人" /></td></tr>
	</table>
	<p><asp:Button id="btSubmit" runat="server" OnClick="btSubmit_Click" /> <asp:Button id="btSave" runat="server" OnClick="btSave_Click" Visible="False" /></p>
	<p><asp:Label id="lbInfo" runat="server" ForeColor="Red" /></p>
</asp:Panel>
