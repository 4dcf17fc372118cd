<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.Bottom11" %>
<asp:Table id="Table1" runat="server" CssClass="Bottom11" Width="100%" />
