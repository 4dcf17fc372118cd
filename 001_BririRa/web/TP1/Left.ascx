<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.Left" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesManage" Src="~/UserControl/LanguagesDeal.ascx" %>
<uc1:LanguagesManage id="myLanguagesDeal" runat="server" />
<div class="Left">
	<ul>
		<li><a href="UserCenter.aspx"><%= myLanguagesDeal.GetMyString("UserCenterIndex") %></a></li>
		<li><a href="UserCenter.aspx?Part=orderform"><%= myLanguagesDeal.GetMyString("UserCenterOrderForm") %></a></li>
		<li><a href="UserCenter.aspx?Part=editinf"><%= myLanguagesDeal.GetMyString("UserCenterBaseInf") %></a></li>
		<li><a href="UserCenter.aspx?Part=inceptinf"><%= myLanguagesDeal.GetMyString("UserCenterInceptInf") %></a></li>
		<li><a href="UserCenter.aspx?Part=changepass"><%= myLanguagesDeal.GetMyString("UserCenterChagePass") %></a></li>
		<li><a href="UserCenter.aspx?Part=reshipapply"><%= myLanguagesDeal.GetMyString("UserReshipTextTitle") %></a></li>
		<li><a href="UserCenter.aspx?Part=reshiplist"><%= myLanguagesDeal.GetMyString("UserReshipListTextTitle") %></a></li>
	</ul>
</div>
