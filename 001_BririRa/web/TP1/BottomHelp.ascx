<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.BottomHelp" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="BottomHelp">
<asp:DataList id="dtlClass1" runat="server" DataKeyField="HelpID" RepeatDirection="Horizontal" RepeatLayout="Flow">
<ItemTemplate><div class="BottomHelpClass"><h4><%# Eval("ShowTitle") %></h4>
<asp:DataList id="dtlClass2" runat="server" RepeatLayout="Flow">
<ItemTemplate><div class="BottomHelpItem"><%# Eval("ShowTitle") %></div></ItemTemplate>
</asp:DataList></div></ItemTemplate>
</asp:DataList>
</div>
