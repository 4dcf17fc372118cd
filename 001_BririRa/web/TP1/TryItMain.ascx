<%@ Control Language="C#" AutoEventWireup="true" Inherits="BririRa.TP1.TryItMain" %>
<div class="TryItMain">
<h2>免费试用</h2>
<p>申请试用的商品请先登录会员中心，试用名额有限，先到先得。</p>
<p><a href="ListDetails.aspx?ListType=new">看看新品</a></p>
</div>
