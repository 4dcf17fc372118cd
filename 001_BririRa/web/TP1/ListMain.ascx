<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ListMain" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="ListMain">
<h2 class="ListTitle"><asp:Label id="lbListTitle" runat="server" /></h2>
<div class="ListExplain"><asp:Label id="lbListExplain" runat="server" /></div>
<div class="ListMode">显示方式：<a href="<%= getShowListMode(1) %>">图片</a> | <a href="<%= getShowListMode(2) %>">文本</a>
　每页：<a href="<%= getShowCountMode(5) %>">5</a> <a href="<%= getShowCountMode(10) %>">10</a> <a href="<%= getShowCountMode(20) %>">20</a></div>
<asp:DataGrid id="dgList" runat="server" AutoGenerateColumns="false" ShowHeader="false" GridLines="None" CssClass="ProductList" EnableViewState="false">
<Columns><asp:TemplateColumn><ItemTemplate><div class="ProductItem"><%# getItemHtml(Container.DataItem) %></div></ItemTemplate></asp:TemplateColumn></Columns>
</asp:DataGrid>
<div class="ListPage">共 <asp:Label id="lbTotalCount" runat="server" /> 件，第 <asp:Label id="lbCurPageNum" runat="server" />/<asp:Label id="lbTotalPage" runat="server" /> 页，每页 <asp:Label id="lbdlListPPageSize" runat="server" /> 件
<asp:LinkButton id="btFirst" runat="server">首页</asp:LinkButton>
<asp:LinkButton id="btPre" runat="server">上一页</asp:LinkButton>
<asp:LinkButton id="btNext" runat="server">下一页</asp:LinkButton>
<asp:LinkButton id="btLast" runat="server">尾页</asp:LinkButton>
<asp:Label id="lbSelShowType" runat="server" Visible="false" /></div>
</div>
