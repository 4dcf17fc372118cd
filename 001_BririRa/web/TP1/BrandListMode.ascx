<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.BrandListMode" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:Label id="lbPageSize" runat="server" Visible="false" Text="20" />
<ul class="BrandList"><%= mstrBrandList %></ul>
<div class="ListPage">第 <asp:Label id="lbCurPageNum" runat="server" />/<asp:Label id="lbTotalPage" runat="server" /> 页
<asp:LinkButton id="btFirst" runat="server">首页</asp:LinkButton>
<asp:LinkButton id="btPre" runat="server">上一页</asp:LinkButton>
<asp:LinkButton id="btNext" runat="server">下一页</asp:LinkButton>
<asp:LinkButton id="btLast" runat="server">尾页</asp:LinkButton></div>
