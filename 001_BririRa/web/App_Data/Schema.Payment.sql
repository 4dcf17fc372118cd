-- 在线支付:订单的收款单(BillNum 为 "B"+订单号)
CREATE TABLE DS_OFBill (BillID INTEGER PRIMARY KEY, BillNum TEXT, OFID TEXT, Operator TEXT, GatheringTime DATETIME, GatheringMode INTEGER DEFAULT 0,
  GatheringBank TEXT, GatheringAccount TEXT, PaymentMode TEXT, PaymentModeID INTEGER DEFAULT 0, PaymentMan TEXT, GathieringMoney REAL DEFAULT 0,
  Remark TEXT, AccountID INTEGER DEFAULT 0, UserName TEXT, UserID INTEGER DEFAULT 0);
