-- 订单管理后台:快递单打印模板、动态二维码
CREATE TABLE DS_ExpressConfig (ExpressID INTEGER PRIMARY KEY, ExpressName TEXT, PrintFormat TEXT, IsPreview INTEGER DEFAULT 0);
CREATE TABLE DS_DynamichQR (QRID INTEGER PRIMARY KEY, QRTitle TEXT, LinkUrl TEXT, AddTime DATETIME);
