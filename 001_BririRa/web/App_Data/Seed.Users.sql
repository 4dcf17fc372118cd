-- 会员中心:系统邮件模板(3 找回密码,5 订单通知顾客,54 订单通知管理员)、快递公司、订单设置、IM 类型
INSERT INTO DS_SysEmail (EmailType, IsAuto, EmailTitle, EmailContent, RecipientsEmail) VALUES
  (3, 0, '{ShopName} 找回密码', '<p>{TrueName}({UserName}) 您好：</p><p>您在 {ShopName} 的新密码是：{PassWord}</p><p>请登录后及时修改。</p>', ''),
  (5, 0, '{ShopName} 订单通知', '<p>{TrueName} 您好，您的订单已收到。</p>', ''),
  (54, 0, '{ShopName} 新订单', '<p>会员 {UserName} 提交了新订单。</p>', '');
INSERT INTO DS_ExpressCorp (ExpressCorpID, CorpName, InquireUrl, "Order") VALUES
  (1, '顺丰速运', 'http://127.0.0.1/express?no=', 1), (2, '中国邮政 EMS', 'http://127.0.0.1/express?no=', 2);
INSERT OR IGNORE INTO DS_OrderConfig (ConfigID, ReShipExpressDays) VALUES (1, 7);
INSERT INTO DS_ParamterIM (IMID, IMName, IsDefault, "Order") VALUES (1, 'QQ', 1, 1), (2, '微信', 0, 2);
INSERT INTO DS_KFConfig (KFID, KFType, AccountName, IsPageShow1) VALUES (1, 1, '800000', 1);
