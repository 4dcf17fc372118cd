-- 会员中心:系统邮件模板(3 找回密码,5 订单通知顾客,54 订单通知管理员)、快递公司、订单设置、IM 类型
INSERT INTO DS_SysEmail (EmailType, IsAuto, EmailTitle, EmailContent, RecipientsEmail) VALUES
  (3, 0, '找回密码', '<p>您好，您的新密码已生成，请登录后及时修改。</p>', ''),
  (5, 0, '{strWebName} 订单通知', '<p>{InUserName} 您好，您的订单 {OFID}（{OFMoneySum}）已收到，将送往 {InAddress}。</p>{OrderShoppingInf}', ''),
  (54, 0, '新订单', '<p>会员提交了新订单。</p>', '');
INSERT INTO DS_ExpressCorp (ExpressCorpID, CorpName, InquireUrl, "Order") VALUES
  (1, '顺丰速运', 'http://127.0.0.1/express?no=', 1), (2, '中国邮政 EMS', 'http://127.0.0.1/express?no=', 2);
INSERT OR IGNORE INTO DS_OrderConfig (ConfigID, ReShipExpressDays) VALUES (1, 7);
INSERT INTO DS_ParamterIM (IMID, IMName, IsDefault, "Order") VALUES (1, 'QQ', 1, 1), (2, '微信', 0, 2);
INSERT INTO DS_KFConfig (KFID, KFType, AccountName, IsPageShow1) VALUES (1, 1, '800000', 1);
