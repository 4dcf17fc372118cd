<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.UserControl.UserEditInf" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesManage" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesManage id="myLanguagesDeal" runat="server" />
<asp:Panel id="PanUserEditInf" runat="server" CssClass="UserEditInf">
	<p><asp:Label id="lbErrMessage" runat="server" ForeColor="Red" /></p>
	<table>
		<tr><td>会员名</td><td><asp:TextBox id="txtName" runat="server" ReadOnly="True" /></td></tr>
		<tr><td>推荐人编号</td><td><asp:TextBox id="txtRecommenderNumber" runat="server" ReadOnly="True" /></td></tr>
		<tr><td>真实姓名</td><td><asp:TextBox id="txtTrueName" runat="server" MaxLength="50" /></td></tr>
		<tr><td>收货人姓名 2</td><td><asp:TextBox id="txtName2" runat="server" MaxLength="50" /></td></tr>
		<tr><td>身份证</td><td><asp:TextBox id="txtIDCard" runat="server" MaxLength="30" /></td></tr>
		<tr><td>性别</td><td><asp:RadioButtonList id="rblSex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
			<asp:ListItem Value="0" Selected="True" /><asp:ListItem Value="1" /></asp:RadioButtonList></td></tr>
		<tr><td>会员类型</td><td><asp:RadioButtonList id="rblUserType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
			<asp:ListItem Value="0" Selected="True" /><asp:ListItem Value="1" /></asp:RadioButtonList></td></tr>
		<tr><td>E-mail</td><td><asp:TextBox id="txtEmail" runat="server" MaxLength="100" />
			<asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" Display="Dynamic"
				ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
		<tr><td>地址</td><td><asp:TextBox id="txtAddress" runat="server" MaxLength="200" /></td></tr>
		<tr><td>邮编</td><td><asp:TextBox id="txtPostCode" runat="server" MaxLength="20" /></td></tr>
		<tr><td>城市</td><td><asp:TextBox id="txtCity" runat="server" MaxLength="100" /></td></tr>
		<tr><td>电话</td><td><asp:TextBox id="txtTel" runat="server" MaxLength="50" /></td></tr>
		<tr><td>手机</td><td><asp:TextBox id="txtHandset" runat="server" MaxLength="50" /></td></tr>
		<tr><td>即时通讯</td><td><asp:TextBox id="txtIMNumber" runat="server" MaxLength="50" />
			<asp:RadioButtonList id="rblIMType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></td></tr>
		<tr><td>地区</td><td>
			<asp:DropDownList id="drlAreaOne" runat="server" /> <asp:DropDownList id="drlAreaTwo" runat="server" />
			<asp:DropDownList id="drlSendArea" runat="server" AutoPostBack="True" OnSelectedIndexChanged="drlSendArea_SelectedIndexChanged" />
			<asp:RangeValidator id="rvdSendArea" runat="server" ControlToValidate="drlSendArea" Type="Integer" MinimumValue="1" MaximumValue="2147483647" Display="Dynamic" />
			<asp:DropDownList id="drlSendArea2" runat="server" AutoPostBack="True" Visible="False" OnSelectedIndexChanged="drlSendArea2_SelectedIndexChanged" />
			<asp:RangeValidator id="rvdSendArea2" runat="server" ControlToValidate="drlSendArea2" Type="Integer" MinimumValue="1" MaximumValue="2147483647" Display="Dynamic" Enabled="False" />
			<asp:DropDownList id="drlSendArea3" runat="server" AutoPostBack="True" Visible="False" OnSelectedIndexChanged="drlSendArea3_SelectedIndexChanged" />
			<asp:RangeValidator id="rvdSendArea3" runat="server" ControlToValidate="drlSendArea3" Type="Integer" MinimumValue="1" MaximumValue="2147483647" Display="Dynamic" Enabled="False" />
		</td></tr>
		<tr><td>送货方式</td><td><asp:DropDownList id="drlSendMode" runat="server" /></td></tr>
		<tr><td>付款方式</td><td><asp:DropDownList id="drlPayMode" runat="server" /></td></tr>
		<tr><td>快递单打印名</td><td><asp:TextBox id="txtExpressPrintName" runat="server" MaxLength="50" /></td></tr>
	</table>
	<p><asp:Button id="btSubmit" runat="server" OnClick="btSubmit_Click" /></p>
</asp:Panel>
