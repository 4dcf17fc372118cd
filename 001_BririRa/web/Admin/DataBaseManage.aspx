<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.DataBaseManage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>数据库管理</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Panel id="PanAccess" runat="server">
	<p><asp:Label id="lbAccessLen" runat="server" /></p>
	<p><asp:Button id="btAccessbk" runat="server" OnClick="btAccessbk_Click" /> <asp:Label id="lbAccessMsg" runat="server" /></p>
	<p><asp:Button id="btAccessUp" runat="server" OnClick="btAccessUp_Click" /> <asp:Label id="lbAccessUpMsg" runat="server" /></p>
	<asp:DataGrid id="dgAccess" runat="server" AutoGenerateColumns="False" DataKeyField="FileName">
		<Columns>
			<asp:BoundColumn DataField="FileName" HeaderText="DBMangeTextFileName" />
			<asp:BoundColumn DataField="FileSize" HeaderText="DBMangeTextFileSize" />
			<asp:BoundColumn DataField="FileTime" HeaderText="DBMangeTextFileTime" />
			<asp:TemplateColumn HeaderText="DBMangeTextOperation">
				<ItemTemplate>
					<asp:Button id="btComeback" runat="server" CommandName="Update" />
					<asp:Button id="btDelete" runat="server" CommandName="Delete" />
				</ItemTemplate>
			</asp:TemplateColumn>
		</Columns>
	</asp:DataGrid>
</asp:Panel>
<asp:Panel id="PanSQL" runat="server" Visible="False">
	<p><asp:Label id="lbSQLLogLen" runat="server" /> <asp:Button id="btSQLClearLog" runat="server" /> <asp:Label id="lbSQLClearLogMsg" runat="server" /></p>
	<p><asp:Button id="btSQLBackUp" runat="server" /> <asp:Label id="lbSQLBackUpMsg" runat="server" /></p>
</asp:Panel>
</form>
</body>
</html>
