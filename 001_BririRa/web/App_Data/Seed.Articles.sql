-- 文章与前台信息的首批数据:公告、帮助、底部菜单、友情链接、网站消息、报名活动、图片新闻与图片、防伪码、专栏
INSERT INTO DS_News (NewsID, Title, Content, AddTime, ClassID, IsBold, TitleColor, LinkUrl, IsShow) VALUES
  (1, '商城开业公告', '<p>BririRa 网上商城正式开业。</p>', '2026-01-02 09:00:00', 1, 1, '', '', 1),
  (2, '春节发货安排', '<p>春节期间照常发货。</p>', '2026-01-20 09:00:00', 1, 0, '#f00', '', 1);
INSERT INTO DS_HelpInf (HelpID, Title, Content, ClassID, "Order", HelpType) VALUES
  (1, '购物流程', '<p>选购商品，加入购物车，提交订单。</p>', 0, 1, 2), (2, '配送说明', '<p>全国配送。</p>', 0, 2, 2);
INSERT INTO DS_BottomHelp (HelpID, FatherID, MenuType, HelpTitle, LinkUrl, TargetMode, HelpOrder) VALUES
  (1, 0, 4, '新手上路', '', 0, 1), (2, 1, 4, '购物流程', 'Help.aspx?Article=1', 0, 1), (3, 1, 4, '会员注册', 'UserReg.aspx', 0, 2),
  (4, 0, 4, '配送方式', '', 0, 2), (5, 4, 4, '配送说明', 'Help.aspx?Article=2', 1, 1);
INSERT INTO DS_FriendLink (LinkID, CorpName, LogoURL, LinkURL, "Order") VALUES
  (1, '青禾电器', '', 'http://qinghe.example/', 1), (2, '华星科技', 'images/link/huaxing.gif', 'http://huaxing.example/', 2);
INSERT INTO DS_Message (MsgID, MsgTitle, MsgLink, TitleColor, IsBold, MsgOrder, StartTime, EndTime, IsPcShow, IsMobileShow, IsMiniShow) VALUES
  (1, '全场满 99 元包邮', '', '', 1, 1, '2026-01-01 00:00:00', '2099-12-31 00:00:00', 1, 1, 1),
  (2, '手机专享：新会员送优惠券', 'UserReg.aspx', '', 0, 2, '2026-01-01 00:00:00', '2099-12-31 00:00:00', 0, 1, 0),
  (3, '元旦特卖已结束', '', '', 0, 3, '2025-12-25 00:00:00', '2026-01-03 00:00:00', 1, 1, 1);
INSERT INTO DS_EnrolNews (NewsID, Title, TitleColor, IsBold, StartTime, EndTime, EnrolSum, Content, UserGrade, AddTime) VALUES
  (1, '新品试用报名', '', 0, '2026-01-01 00:00:00', '2099-12-31 00:00:00', 0, '<p>报名试用华星智能手机 X1。</p><img src="images/enrol/x1.jpg" />', '1,2', '2026-01-01 00:00:00');
INSERT INTO DS_PicNews (InfID, ClassID, Title, Content, Brief, PicUrl, LinkUrl, AddTime) VALUES
  (1, 1, '新店实拍', '<p>门店开业当天的照片。</p>', '门店开业', 'images/picnews/shop.jpg', '', '2026-01-05 10:00:00');
INSERT INTO DS_PicInf (PicID, DependType, DependID, PicTitle, PicExplain, PicUrl, PicSmallUrl, "Order") VALUES
  (1, 0, 1, '华星智能手机 X1 正面', '黑色款正面图', 'images/pic/x1-front.jpg', 'images/pic/x1-front-s.jpg', 1);
INSERT INTO DS_CheckVerifyCode (CodeID, CodeNumber, CodeType, CheckCount) VALUES (1, '8860001', 0, 0), (2, '8860002', 0, 0);
INSERT INTO DS_Column (ColumnID, Title, Content, "Order") VALUES (1, '关于我们', '<p>BririRa 是一家网上商城。</p>', 1);
-- 微信(付款方式 16):Remark3 为公众号 AppId,Remark4 为 AppSecret(Mobile/Share.aspx 的 JS-SDK 签名用;本机微信替身认可任意非空值)
INSERT OR IGNORE INTO DS_PayMode (PayID, PayMode, Explain, ModeType, "Order", IsShow, Remark1, Remark2, Remark3, Remark4, UserGrade, CurrencyID) VALUES
  (16, '微信支付', '使用微信扫码或在微信中支付。', 16, 16, 0, '', '', 'wx5f0a1c2b3d4e5f60', 'standin-app-secret', '1,2', 1);
