<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.Mobile.TPM1.mBottomHelp" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<div class="mBottomHelp">
<% if (mHelpInf != null) foreach (var top in mHelpInf) { if (top.FatherID != 0 || top.IsShow != 1 || top.IsMobileShow != 1) continue; %>
<dl><dt><%= top.strLinkUrl != "" ? "<a href=\"" + top.strLinkUrl + "\">" + top.HelpTitle + "</a>" : top.HelpTitle %></dt>
<% var children = getClassChildData(top.HelpID); if (children != null) foreach (var item in children) { if (item.IsShow != 1 || item.IsMobileShow != 1) continue; %>
<dd><a href="<%= item.strLinkUrl %>"><%= item.HelpTitle %></a></dd>
<% } %></dl>
<% } %>
</div>
