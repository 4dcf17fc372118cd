<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.Mobile.Share" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>分享</title></head>
<body>
<div class="Share">分享本店给微信好友</div>
<script type="text/javascript">
var wxConfig = { debug: false, appId: '<%= strAppId %>', timestamp: <%= timeStamp %>, nonceStr: '<%= nonceStr %>', signature: '<%= strSign %>',
  jsApiList: ['onMenuShareTimeline', 'onMenuShareAppMessage', 'updateAppMessageShareData', 'updateTimelineShareData'] };
if (typeof wx != 'undefined') { wx.config(wxConfig); }
</script>
</body>
</html>
