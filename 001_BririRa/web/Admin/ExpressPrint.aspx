<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Admin.ExpressPrint" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= strmWebTitle %></title></head>
<body<% if (!mblIsPreview) { %> onload="window.print()"<% } %>>
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<%= mstrContent %>
</body>
</html>
