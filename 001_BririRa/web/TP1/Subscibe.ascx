<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.Subscibe" %>
<div class="Subscibe">
<p>邮件订阅：<input type="text" name="emailaddress" size="20" /> 称呼：<input type="text" name="textfield" size="10" />
<input type="submit" name="btSubscibe" value="订阅" /></p>
</div>
