<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.ViewRegTreaty" %>
<div class="ViewRegTreaty"><h2>注册协议</h2>
<asp:Label id="lbRegTreaty" runat="server" /></div>
