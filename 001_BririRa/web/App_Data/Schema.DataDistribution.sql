-- 数据分发(DSDataDistribution):下载用户;商品多图(DependType 0 = 商品,DependID = ProductID)
-- 下载用户的 Key 由 DS_ConfigInf.LinkKey 与用户名算出(DSLibrary getDataDistributionKey)
CREATE TABLE DS_DataDownUser (
  UserID INTEGER PRIMARY KEY, UserName TEXT UNIQUE, DomainName TEXT,
  DownStartTime1 DATETIME, DownEndTime1 DATETIME, DownStartTime2 DATETIME, DownEndTime2 DATETIME,
  DownBrand TEXT DEFAULT '0', DownClass TEXT DEFAULT '0',
  DownMarketPrice INTEGER DEFAULT 0, DownMemberPrice INTEGER DEFAULT 0, DownVIPPrice INTEGER DEFAULT 0,
  Remark TEXT, AddTime DATETIME
);
CREATE TABLE DS_PicInf (
  PicID INTEGER PRIMARY KEY, DependType INTEGER DEFAULT 0, DependID INTEGER DEFAULT 0, PicTitle TEXT, PicExplain TEXT,
  PicUrl TEXT, PicSmallUrl TEXT, "Order" INTEGER DEFAULT 0, AddTime DATETIME
);
