-- 订单管理后台的演示数据:推荐人与会员、三张订单(第一张已付款已发货,有收款单)、快递公司详情、订单模板、快递单模板、动态二维码
INSERT INTO DS_UserInf (UserID, UserName, PassWord, Email, TrueName, Tel, Handset, Address, PostCode, City, AreaOneID, AreaTwoID, RegDate, GradeID,
  IsRecommender, RecommenderID, ExpressPrintName) VALUES
  (101, 'rec_li', 'E10ADC3949BA59ABBE56E057F20F883E', 'li@bririra.local', '李推荐', '010-88880001', '13900000101', '北京市西城区金融街 1 号', '100033', '北京', 1, 2, '2026-10-01 10:00:00', 2, 1, 0, '李推荐'),
  (102, 'rec_wang', 'E10ADC3949BA59ABBE56E057F20F883E', 'wang@bririra.local', '王推荐', '020-88880002', '13900000102', '广州市天河区体育西路 2 号', '510620', '广州', 5, 6, '2026-10-02 10:00:00', 1, 1, 0, '王推荐'),
  (103, 'buyer_zhao', 'E10ADC3949BA59ABBE56E057F20F883E', 'zhao@bririra.local', '赵一', '010-66660003', '13900000103', '北京市海淀区中关村大街 3 号', '100080', '北京', 1, 2, '2026-11-01 09:00:00', 1, 0, 101, '赵先生'),
  (104, 'buyer_qian', 'E10ADC3949BA59ABBE56E057F20F883E', 'qian@bririra.local', '钱二', '0755-66660004', '', '深圳市南山区科技园 4 号', '518057', '深圳', 5, 7, '2026-11-02 09:00:00', 2, 0, 101, ''),
  (105, 'buyer_sun', 'E10ADC3949BA59ABBE56E057F20F883E', 'sun@bririra.local', '孙三', '021-66660005', '13900000105', '上海市浦东新区世纪大道 5 号', '200120', '上海', 8, 9, '2026-11-03 09:00:00', 1, 0, 102, '');
INSERT INTO DS_OrderForm (OFID, OFTime, UserID, TrueName, OFState, OFAmount, OFGoodsMoney, OFSendMoney, OFMoneySum, OFTax, OFPayMode, OFPayModeID, OFSendMode, OFSendModeID,
  InUserName, InUserName2, InTel, InHandset, InAddress, InEmail, InPostCode, InAreaOne, InAreaTwo, InCity, InSelAreaID, Remark, VoucherMoney, PackID,
  OFSSure, OFSPayment, OFSGathering, OFSConsigment, OtherRemark1, OtherRemark2) VALUES
  ('20261201093000001', '2026-12-01 09:30:00', 103, '赵一', 3, 3, 2397, 10, 2407, 0, '银行汇款', 1, '普通快递', 1,
   '赵小姐', '', '010-77770001', '13700000001', '北京市海淀区知春路 7 号', 'zhaoxj@bririra.local', '100086', '北京市', '海淀区', '北京', 3, '请工作日送货', 0, 2,
   1, 1, 1, 1, '公司采购', '开发票'),
  ('20261203150000002', '2026-12-03 15:00:00', 104, '钱二', 0, 1, 399, 20, 419, 0, '货到付款', 2, 'EMS', 2,
   '钱二', '', '0755-66660004', '', '深圳市南山区科技园 4 号', 'qian@bririra.local', '518057', '广东省', '深圳市', '深圳', 7, '', 0, 1,
   1, 0, 0, 0, '', ''),
  ('20261205110000003', '2026-12-05 11:00:00', 103, '赵一', 0, 2, 90, 10, 100, 0, '银行汇款', 1, '普通快递', 1,
   '赵一', '', '010-66660003', '13900000103', '上海市浦东新区世纪大道 8 号', 'zhao@bririra.local', '200120', '上海市', '浦东新区', '上海', 10, '', 0, 1,
   1, 0, 0, 0, '', '');
INSERT INTO DS_OrderFormItem (OFID, ProductID, ProductName, ProductNumber, ProductSpec, Speciality, Price, Amount, BuyType) VALUES
  ('20261201093000001', 1, '华星智能手机 X1', 'P0001', '128G 黑色', '颜色:黑色', 1999, 1, 0),
  ('20261201093000001', 2, '华星蓝牙耳机', 'P0002', '白色', '', 199, 2, 2),
  ('20261203150000002', 3, '青禾电饭煲', 'P0003', '4L', '', 399, 1, 0),
  ('20261205110000003', 5, '网上商店入门', 'P0005', '平装', '', 45, 2, 0);
INSERT INTO DS_OFConsign (OFID, ExpressCorpID, ExpressNum, ConsignNum, ConsignMoney, ConsignTime, Remark) VALUES
  ('20261201093000001', 3, 'YT9988776655', 'FH20261202001', 12, '2026-12-02 14:00:00', '易碎品轻放');
INSERT INTO DS_OFBill (BillNum, OFID, Operator, GatheringTime, GatheringMode, GatheringBank, GatheringAccount, PaymentMode, PaymentModeID, PaymentMan,
  GathieringMoney, Remark, UserName, UserID) VALUES
  ('B20261201093000001', '20261201093000001', 'admin', '2026-12-01 16:20:00', 2, '招商银行北京分行', '6225 8800 1234 5678', '银行汇款', 1, '赵一',
   2407, '汇款已到帐', 'buyer_zhao', 103);
INSERT INTO DS_ExpressCorp (ExpressCorpID, CorpName, InquireUrl, "Order", LinkMan, LinkTel, CorpEmail, Fax, CorpUrl, TaxNumber, PostCode, OpenBank,
  BankAccount, CorpKind, CorpAddress, InvoiceAddress, Remark) VALUES
  (3, '圆通速递', 'http://127.0.0.1/express?no=', 3, '周经理', '021-69777888', 'kefu@yto.local', '021-69777889', 'http://127.0.0.1/yto', '91310000000000000X',
   '201705', '中国银行上海分行', '4500 1234 5678', '快递', '上海市青浦区华新镇华徐公路 3029 弄 18 号', '上海市青浦区华新镇', '月结客户');
INSERT INTO DS_OrderConfig (ConfigID, ReShipExpressDays, OFPrintFormat, OFPrintFormatDefault, DownToExcelField) VALUES
  (1, 7, '<div class="OFPrint"><p>{WebName} {WebURL} {Number} {OrderTime} {PayMode} {SendMode} {PayState} {MoneyTotal} {Freight} {UserID} {UserNameBill} {TrueName} {Tel} {Handset} {Remark} {TrueName2} {Tel2} {PostCode} {Handset2} {Address} {Email} {Email2} {Address2} {PostCode2} {OtherRemark1} {OtherRemark2} {TaxRate} {ProSubtotal} {CouponAmount} {City} {AreaOne} {AreaTwo} {City2} {AreaOne2} {AreaTwo2} {ExpressCorp} {ExpressInquireUrl} {ExpressNum} {ConsignNumber} {ConsignMoney} {ConsignTime} {ConsignRemark}</p><table><!--ItemsBegin--><tr><td>{ItemNumber}</td><td>{ItemName}</td><td>{ItemPrice}</td><td>{ItemAmount}</td><td>{ItemSum}</td><td>{ItemName2}</td><td>{ItemNum}</td><td>{ItemBrandName1}</td><td>{ItemBrandName2}</td><td>{ItemSpeck}</td><td>{ItemSpec2}</td><td>{StrAttribute01}</td><td>{StrAttribute02}</td><td>{StrAttribute03}</td><td>{StrAttribute04}</td><td>{StrAttribute05}</td><td>{StrAttribute06}</td><td>{StrAttribute07}</td><td>{StrAttribute08}</td><td>{StrAttribute09}</td><td>{StrAttribute10}</td><td>{StrAttribute11}</td><td>{StrAttribute12}</td><td>{StrAttribute13}</td><td>{StrAttribute14}</td><td>{StrAttribute15}</td><td>{StrImageAttribute01}</td><td>{StrImageAttribute02}</td><td>{StrImageAttribute03}</td><td>{StrImageAttribute04}</td><td>{StrImageAttribute05}</td><td>{ItemSmallPic}</td><td>{ItemBigPic}</td><td>{ItemMarketPrice}</td><td>{ItemMemberPrice}</td><td>{ItemVIPPrice}</td><td>{ItemCodeNumber}</td></tr><!--ItemsEnd--></table></div>', '<div class="OFPrint"><p>{WebName} {WebURL} {Number} {OrderTime} {PayMode} {SendMode} {PayState} {MoneyTotal} {Freight} {UserID} {UserNameBill} {TrueName} {Tel} {Handset} {Remark} {TrueName2} {Tel2} {PostCode} {Handset2} {Address} {Email} {Email2} {Address2} {PostCode2} {OtherRemark1} {OtherRemark2} {TaxRate} {ProSubtotal} {CouponAmount} {City} {AreaOne} {AreaTwo} {City2} {AreaOne2} {AreaTwo2} {ExpressCorp} {ExpressInquireUrl} {ExpressNum} {ConsignNumber} {ConsignMoney} {ConsignTime} {ConsignRemark}</p><table><!--ItemsBegin--><tr><td>{ItemNumber}</td><td>{ItemName}</td><td>{ItemPrice}</td><td>{ItemAmount}</td><td>{ItemSum}</td><td>{ItemName2}</td><td>{ItemNum}</td><td>{ItemBrandName1}</td><td>{ItemBrandName2}</td><td>{ItemSpeck}</td><td>{ItemSpec2}</td><td>{StrAttribute01}</td><td>{StrAttribute02}</td><td>{StrAttribute03}</td><td>{StrAttribute04}</td><td>{StrAttribute05}</td><td>{StrAttribute06}</td><td>{StrAttribute07}</td><td>{StrAttribute08}</td><td>{StrAttribute09}</td><td>{StrAttribute10}</td><td>{StrAttribute11}</td><td>{StrAttribute12}</td><td>{StrAttribute13}</td><td>{StrAttribute14}</td><td>{StrAttribute15}</td><td>{StrImageAttribute01}</td><td>{StrImageAttribute02}</td><td>{StrImageAttribute03}</td><td>{StrImageAttribute04}</td><td>{StrImageAttribute05}</td><td>{ItemSmallPic}</td><td>{ItemBigPic}</td><td>{ItemMarketPrice}</td><td>{ItemMemberPrice}</td><td>{ItemVIPPrice}</td><td>{ItemCodeNumber}</td></tr><!--ItemsEnd--></table></div>', 'OFID,OFTime,PayUserName,InUserName,InTel,InAddress,OFPayMode,OFMoneySum');
INSERT INTO DS_ExpressConfig (ExpressID, ExpressName, PrintFormat, IsPreview) VALUES
  (1, '快递单(打印)', '<div class="Waybill"><p>寄件人、收件人、订单号与内件由 ExpressPrint 填写。</p></div>', 0), (2, '快递单(预览)', '<div class="Waybill"><p>寄件人、收件人、订单号与内件由 ExpressPrint 填写。</p></div>', 1);
INSERT INTO DS_DynamichQR (QRID, QRTitle, LinkUrl, AddTime) VALUES (1, '新品上市', '/ListDetails.aspx?ListType=new', '2026-12-01 08:00:00');
