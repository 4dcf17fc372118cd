<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.UserRegMain" %>
<%@ Register TagPrefix="uc1" TagName="UserReg" Src="~/UserControl/UserReg.ascx" %>
<form id="Form1" runat="server">
<div class="UserRegMain">
	<h2><%= GetMessageString("RegTextTitle") %></h2>
	<uc1:UserReg id="UserReg1" runat="server" />
</div>
</form>
