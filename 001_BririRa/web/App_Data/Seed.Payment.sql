-- 在线支付的付款方式:PayPal 信用卡(Remark1 API 用户名,Remark2 API 密码,Remark3 API 签名)、网银在线(ModeType 7:Remark1 商户号,Remark2 MD5 密钥);
-- 微信支付(16,Seed.Articles.sql 插入)补上 Remark1 商户号与 Remark2 API 密钥。本机的支付替身认可任意非空的凭据。
INSERT OR IGNORE INTO DS_PayMode (PayID, PayMode, Explain, ModeType, "Order", IsShow, Remark1, Remark2, Remark3, Remark4, UserGrade, CurrencyID) VALUES
  (5, '信用卡支付(PayPal)', '使用 Visa、MasterCard 等信用卡在线支付。', 5, 5, 1, 'shop_api1.bririra.local', 'STANDINAPIPWD01', 'StandInApiSignature0123456789', '', '1,2', 1),
  (7, '网银在线', '使用网上银行在线支付。', 7, 7, 1, '1001', 'standin-chinabank-md5-key', '', '', '1,2', 1);
UPDATE DS_PayMode SET Remark1 = '1900000109', Remark2 = 'standinwechatpaykey0123456789abc' WHERE PayID = 16 AND IFNULL(Remark1, '') = '';
