-- First-start data: the config row, one language and currency, one admin holding every purview (admin / admin888).
INSERT INTO DS_Currency (CurrencyID, CurrencyName, CurrencySymbol, DefinitionFormat) VALUES (1, '人民币', '￥', '');
INSERT INTO DS_Language (LanguageID, LanguageName, CharSet, IsDefault) VALUES (1, '简体中文', 'zh-CN', 1);
INSERT INTO DS_ConfigInf (ConfigID, WebName, WebURL, CorpName, LinkMan, Tel, Handset, Email, Address, PostCode, ICP, Copyright,
  TemplateNumber, TemplateUrl, HtmlFolder, StateExplain, MobileStateExplain, CharSet, AdminCharSet, LanguageInf, PriceFormat,
  SessionTimeOut, SysUpdate, CurrencyID, SysEmail, SMTPServer, MailPort, SMTPEmail)
VALUES (1, 'BririRa 网上商城', 'http://127.0.0.1:8080/', 'BririRa', '张三', '010-12345678', '13800000000', 'shop@bririra.local',
  '北京市海淀区', '100080', '京ICP备00000000号', 'Copyright © BririRa', 'TP1', 'TP1', 'html', '网站维护中，请稍后访问。',
  '手机商城维护中，请稍后访问。', 'zh-CN', 'zh-CN', '', '0.00', 30, '2020-01-13', 1, 'shop@bririra.local', '127.0.0.1', 2525,
  'shop@bririra.local');
INSERT INTO DS_AdminInf (AdminID, AdminName, PassWord, Purview, Grade) VALUES (1, 'admin', '7FEF6171469E80D32C0559F88B377245', '', -1);
-- 权限列表:代码检查的权限号与升级 SQL 插入的权限号
INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES
  (105, '网站开关', 1, 5), (109, '配送规则', 1, 9), (114, '快递公司', 1, 14), (118, '数据库管理', 1, 18), (119, '配送地区关联', 1, 19),
  (205, '订单管理', 2, 5), (222, '网站消息', 2, 22), (223, '橱窗商品', 2, 23), (226, '页面区域', 2, 26), (227, '订单打印格式', 2, 27),
  (231, '文章分类', 1, 31), (232, '商品批量修改', 1, 32), (233, '商品批量导出', 1, 33),
  (302, '网站统计', 3, 2), (310, '推荐人列表', 3, 10), (311, '推荐人等级', 3, 11), (312, '推荐消费统计', 3, 12),
  (313, '来访限制', 3, 14), (314, '推荐人数统计', 3, 13), (315, '站内信件', 3, 15), (316, '货币管理', 3, 16),
  (317, '语言管理', 3, 17), (318, '运费阶梯', 3, 18), (344, '栏目管理', 3, 44), (346, '动态二维码', 3, 46),
  (401, '软件信息', 4, 1), (406, '软件注册', 4, 6);
-- 会员等级、商品目录、付款方式、配送方式
INSERT INTO DS_UserGrade (GradeID, GradeName, Discount, ForPrice, IsDefault, GradeOrder) VALUES (1, '普通会员', 1, 0, 1, 1), (2, 'VIP会员', 0.9, 1, 0, 2);
INSERT INTO DS_ClassInf (ClassID, ClassName, FatherID, ClassLevel, ChildSum, "Order") VALUES
  (1, '手机数码', 0, '0001', 0, 1), (2, '家用电器', 0, '0002', 0, 2), (3, '图书音像', 0, '0003', 0, 3);
INSERT INTO DS_BrandInf (BrandID, BrandName, BrandName2, "Order") VALUES (1, '华星', 'Huaxing', 1), (2, '青禾', 'Qinghe', 2);
INSERT INTO DS_ProductInf (ProductID, ProductNumber, ProductName, ProductSpec, ClassID, BrandID, MarketPrice, Price, VIPPrice, Price1,
  Weight, Amount, IsCommend, IsNew, IsFirstPage, Brief, AddTime, EndTime) VALUES
  (1, 'P0001', '华星智能手机 X1', '128G 黑色', 1, 1, 2199, 1999, 1899, 1899, 0.3, 100, 1, 1, 1, '6.5 英寸屏幕，长续航', '2026-01-01 00:00:00', '2099-12-31 00:00:00'),
  (2, 'P0002', '华星蓝牙耳机', '白色', 1, 1, 299, 199, 189, 189, 0.1, 200, 1, 1, 1, '降噪蓝牙耳机', '2026-01-01 00:00:00', '2099-12-31 00:00:00'),
  (3, 'P0003', '青禾电饭煲', '4L', 2, 2, 499, 399, 379, 379, 3.5, 50, 0, 1, 1, '智能预约电饭煲', '2026-01-01 00:00:00', '2099-12-31 00:00:00'),
  (4, 'P0004', '青禾电热水壶', '1.7L', 2, 2, 159, 99, 95, 95, 1.2, 80, 1, 0, 1, '不锈钢内胆', '2026-01-01 00:00:00', '2099-12-31 00:00:00'),
  (5, 'P0005', '网上商店入门', '平装', 3, 2, 59, 45, 42, 42, 0.5, 300, 0, 1, 1, '开网店的入门书', '2026-01-01 00:00:00', '2099-12-31 00:00:00');
INSERT INTO DS_PayMode (PayID, PayMode, Explain, ModeType, "Order", UserGrade, CurrencyID) VALUES
  (1, '银行汇款', '汇款后请联系客服确认。', 1, 1, '1,2', 1), (2, '货到付款', '送货上门时付款。', 1, 2, '1,2', 1),
  (3, '预存款支付', '使用帐户余额支付。', 3, 3, '1,2', 1);
INSERT INTO DS_SendMode (SendID, SendMode, Explain, BasePrice, FloatType, "Order", UserGrade, MinWeight, MaxWeight, ChargeMode) VALUES
  (1, '普通快递', '3-5 天送达。', 10, 0, 1, '1,2', 0, 0, 0), (2, 'EMS', '全国可达。', 20, 0, 2, '1,2', 0, 0, 0);
-- 注册协议;图片 1 所属商品的大图(Seed.Articles.sql 先于本文件运行)
UPDATE DS_ConfigInf SET RegTreaty = '<p>欢迎注册 BririRa 网上商城会员。注册即表示您同意遵守本站的购物与隐私条款。</p>' WHERE RegTreaty IS NULL OR RegTreaty = '';
UPDATE DS_ProductInf SET BigPic = 'images/product/x1.jpg' WHERE ProductID = 1 AND (BigPic IS NULL OR BigPic = '');
INSERT INTO DS_NewsClass (ClassID, ClassTitle, ClassOrder, ClassType, IsBold, IsShow) VALUES (1, '网站公告', 1, 1, 0, 1);
-- 管理员 admin 持有全部权限(Seed.sql 排在各区的 Seed.<Area>.sql 之后运行)
UPDATE DS_AdminInf SET Purview = (SELECT group_concat(PurviewNumber) FROM (SELECT DISTINCT PurviewNumber FROM DS_PurviewInf ORDER BY PurviewNumber)) WHERE AdminID = 1;
