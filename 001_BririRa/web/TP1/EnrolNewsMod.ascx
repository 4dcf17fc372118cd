<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.EnrolNewsMod" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Label id="lbListNum" runat="server" Visible="false" Text="10" /><asp:Label id="lbTitleLen" runat="server" Visible="false" Text="30" /><asp:Label id="lbBriefLen" runat="server" Visible="false" Text="100" /><asp:Label id="lbImgNum" runat="server" Visible="false" Text="3" /><asp:Label id="lbImgShowType" runat="server" Visible="false" Text="1" /><asp:Label id="lbImgW" runat="server" Visible="false" Text="120" /><asp:Label id="lbImgH" runat="server" Visible="false" Text="90" />
<div class="EnrolNewsMod">
<asp:DataList id="dtlArticle" runat="server" RepeatLayout="Flow">
<ItemTemplate><div class="EnrolItem"><a href='<%# Eval("LinkUrl") %>'><%# Eval("ShowTitle") %></a>
<span class="EnrolTime"><%# Eval("StartTime") %> - <%# Eval("EndTime") %></span> <span class="EnrolSum">已报名 <%# Eval("EnrolSum") %> 人</span>
<asp:Repeater id="rptImg" runat="server" DataSource='<%# getChildData((int)Eval("NewsID")) %>'><ItemTemplate><a href='<%# Eval("LinkUrl") %>'><%# Eval("ImgHtml") %></a></ItemTemplate></asp:Repeater></div></ItemTemplate>
</asp:DataList>
</div>
