<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.SiteMessage" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Label id="lbTerminalType" runat="server" Visible="false" Text="1" />
<div class="SiteMessage">
<asp:DataList id="dtlctmessage" runat="server" RepeatLayout="Flow">
<ItemTemplate><div class="MessageItem"><%# Eval("MsgTitle2") %> <span class="MessageTime">(<%# Eval("StartTime") %> - <%# Eval("EndTime") %>)</span></div></ItemTemplate>
</asp:DataList>
</div>
