<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ArticleMode" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Label id="lbNMClassType" runat="server" Visible="false" Text="1" /><asp:Label id="lbTitleLen" runat="server" Visible="false" Text="20" /><asp:Label id="lbListNum" runat="server" Visible="false" Text="10" /><asp:Label id="lbTerminalType" runat="server" Visible="false" Text="1" />
<div class="ArticleMode">
<h3><%= getNewsClassTitle(1) %></h3>
<asp:DataList id="dtlArticle" runat="server" RepeatLayout="Flow">
<ItemTemplate><div class="ArticleItem"><a href='<%# Eval("LinkUrl") %>' target='<%# Eval("Target") %>' title='<%# Eval("Title") %>'><%# Eval("ShowTitle") %><%# Eval("EndTag") %> <span class="ArticleTime"><%# Eval("strPubTime1") %></span></div></ItemTemplate>
</asp:DataList>
</div>
