<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.mAdmin.mMomentsManage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>动态</title></head>
<body>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<h3><%= myLanguagesDeal.GetMyString("MomentsTextList") %> <a href="mMomentsSave.aspx"><%= myLanguagesDeal.GetMyString("MomentsTextAddNew") %></a></h3>
<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:HyperLinkColumn DataTextField="Title" DataNavigateUrlField="MomentsID" DataNavigateUrlFormatString="mMomentsSave.aspx?Moment={0}" />
<asp:TemplateColumn><ItemTemplate><img src='../<%# DataBinder.Eval(Container.DataItem, "TitleImage") %>' alt="" height="40" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AddTime" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
