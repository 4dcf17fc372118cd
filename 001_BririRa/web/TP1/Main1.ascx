<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.Main1" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<%@ Register TagPrefix="uc1" TagName="UserLogin" Src="UserLoginTwo.ascx" %>
<%@ Register TagPrefix="uc1" TagName="Subscibe" Src="Subscibe.ascx" %>
<%@ Register TagPrefix="uc1" TagName="UserVote" Src="UserVote.ascx" %>
<%@ Register TagPrefix="uc1" TagName="BrandSort" Src="BrandSort.ascx" %>
<%@ Register TagPrefix="uc1" TagName="ProductBlock" Src="ProductBlock.ascx" %>
<form id="Form1" runat="server">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<%= strCoupletMsg %><%= strSuspendMsg %><%= strFlutterMsg %>
<div class="Main1">
<div class="MainLeft">
	<uc1:UserLogin id="UserLogin1" runat="server" />
	<div class="ShoppingCart">购物车：<asp:Label id="lbShopping1" runat="server" /> 件，共 ￥<asp:Label id="lbShopping2" runat="server" /> 元<% if (mblIsUserLogin) { %>（<%= mstrUserGradeName %>）<% } %></div>
	<div class="FindBox"><a href="<%= mstrFindUrl %>">商品搜索</a> <a href="<%= mstrAdvFindUrl %>">高级搜索</a> <a href="<%= mstrAttrFindUrl %>">属性搜索</a></div>
	<asp:Label id="PanBrandSort" runat="server"><uc1:BrandSort id="BrandSort1" runat="server" /></asp:Label>
	<asp:Label id="PanBrand" runat="server"><div class="BrandBox"><a href="BrandList.aspx">全部品牌</a></div></asp:Label>
	<div class="NewsBox"><a href="<%= getNewsClassLink(1) %>"><%= getNewsClassTitle(1) %></a></div>
	<uc1:UserVote id="UserVote1" runat="server" />
	<uc1:Subscibe id="Subscibe1" runat="server" />
</div>
<div class="MainRight">
	<asp:Label id="lbBanner2" runat="server" />
	<div class="AdRotator"><% foreach (System.Data.DataRow myRow in mAdImgTable.Rows) { %><a href="<%= myRow["ItemUrl"] %>" target="<%= mstrTarget %>"><img src="<%= myRow["ItemImage"] %>" alt="<%= myRow["ItemMsg"] %>" /></a><% } %></div>
	<%= stradHtmlCodeMsg %>
	<asp:Panel id="PanNew" runat="server"><h3><a href="<%= mstrNewProductUrl %>">新品上市</a></h3><uc1:ProductBlock id="ProductNew" runat="server" ListType="1" /></asp:Panel>
	<asp:Label id="lbBanner3" runat="server" />
	<asp:Panel id="PanCommend" runat="server"><h3><a href="<%= mstrCommendProductUrl %>">推荐商品</a></h3><uc1:ProductBlock id="ProductCommend" runat="server" ListType="3" /></asp:Panel>
	<asp:Label id="lbBanner4" runat="server" />
	<asp:Panel id="PanSpecail" runat="server"><h3><a href="<%= mstrSpecailProductUrl %>">特价商品</a></h3><uc1:ProductBlock id="ProductSpecial" runat="server" ListType="4" /></asp:Panel>
	<asp:Panel id="PanHotSales" runat="server"><h3><a href="<%= mstrHotProductUrl %>">热销商品</a></h3><uc1:ProductBlock id="ProductHot" runat="server" ListType="2" /></asp:Panel>
</div>
</div>
</form>
