-- BririRa database schema (SQLite). The start creates App_Data/DSShop.db from Schema*.sql, then Seed*.sql.
CREATE TABLE DS_ConfigInf (
  ConfigID INTEGER PRIMARY KEY,
  WebName TEXT, WebURL TEXT, CorpName TEXT, LinkMan TEXT, Tel TEXT, Handset TEXT, Email TEXT, Address TEXT,
  PostCode TEXT, ICP TEXT, Copyright TEXT, BottomInf TEXT, LogoUrl TEXT, RegTreaty TEXT, CheckCode TEXT,
  TemplateNumber TEXT, TemplateUrl TEXT, HtmlFolder TEXT, StateExplain TEXT, MobileStateExplain TEXT,
  WebState INTEGER DEFAULT 0, MobileWebState INTEGER DEFAULT 0, Template INTEGER DEFAULT 0, UrlRewrite INTEGER DEFAULT 0,
  ListShowCount INTEGER DEFAULT 20, NewSum INTEGER DEFAULT 10, CommendSum INTEGER DEFAULT 10, SpecialSum INTEGER DEFAULT 10,
  SaleSum INTEGER DEFAULT 10, PointType INTEGER DEFAULT 0, PointMoneyUnit REAL DEFAULT 0, TaxCess INTEGER DEFAULT 0,
  Cess REAL DEFAULT 0, DatSizeType INTEGER DEFAULT 0, IsHtml INTEGER DEFAULT 0, IsSelCharSet INTEGER DEFAULT 0,
  SessionTimeOut INTEGER DEFAULT 30, CharSet TEXT, LanguageInf TEXT, PriceFormat TEXT, PostageMode INTEGER DEFAULT 0,
  OFVerifyType INTEGER DEFAULT 0, SmallPicW INTEGER DEFAULT 120, SmallPicH INTEGER DEFAULT 120,
  Banner2Type INTEGER DEFAULT 0, Banner2Url TEXT, Banner2Link TEXT, Banner2W INTEGER DEFAULT 0, Banner2H INTEGER DEFAULT 0,
  Banner3Type INTEGER DEFAULT 0, Banner3Url TEXT, Banner3Link TEXT, Banner3W INTEGER DEFAULT 0, Banner3H INTEGER DEFAULT 0,
  Banner4Type INTEGER DEFAULT 0, Banner4Url TEXT, Banner4Link TEXT, Banner4W INTEGER DEFAULT 0, Banner4H INTEGER DEFAULT 0,
  SysEmail TEXT, MailComponent INTEGER DEFAULT 0, SMTPServer TEXT, MailPort INTEGER DEFAULT 25, SMTPUser TEXT, SMTPPass TEXT,
  SMTPEmail TEXT, SMTPCC TEXT, SMTPValidate INTEGER DEFAULT 0, TargetMode INTEGER DEFAULT 0, TBCID INTEGER DEFAULT 0,
  appkey TEXT, appsecret TEXT, Software_Inf TEXT, SysUpdate DATETIME, CurrencyID INTEGER DEFAULT 0, AdminCharSet TEXT,
  IsAutoProductNumber INTEGER DEFAULT 0, ProductNumberStart TEXT, ShowMyPrice INTEGER DEFAULT 0, LinkKey TEXT,
  TaxFormat TEXT, NewsListCount INTEGER DEFAULT 100, NewsListCharNum INTEGER DEFAULT 30, VisitLimitLanguages TEXT, VisitLimitKey TEXT, VisitLimitExplain TEXT, IsLoginVerify INTEGER DEFAULT 0
);
CREATE TABLE DS_Currency (
  CurrencyID INTEGER PRIMARY KEY, CurrencyName TEXT, CurrencySymbol TEXT, DefinitionFormat TEXT,
  PriceDecimalpoint INTEGER DEFAULT 2, TotalDecimalpoint INTEGER DEFAULT 2, TaxDecimalpoint INTEGER DEFAULT 2,
  ShowNumType INTEGER DEFAULT 0, ExchangeRate REAL DEFAULT 1
);
CREATE TABLE DS_Language (LanguageID INTEGER PRIMARY KEY, LanguageName TEXT, CharSet TEXT, IsDefault INTEGER DEFAULT 0);
CREATE TABLE DS_AdminInf (
  AdminID INTEGER PRIMARY KEY, AdminName TEXT UNIQUE, PassWord TEXT, Purview TEXT, Grade INTEGER DEFAULT 0, LastTime DATETIME,
  TrueName TEXT, LinkTel TEXT, LinkAddress TEXT, LinkEmail TEXT, PostCode TEXT
);
CREATE TABLE DS_PurviewInf (PurviewID INTEGER PRIMARY KEY, PurviewNumber INTEGER, PurviewName TEXT, ClassType INTEGER DEFAULT 0, PurOrder INTEGER DEFAULT 0);
CREATE TABLE DS_UserGrade (
  GradeID INTEGER PRIMARY KEY, GradeName TEXT, Discount REAL DEFAULT 1, ForPrice INTEGER DEFAULT 0, IsTFree INTEGER DEFAULT 0,
  GradePriceName TEXT, IsDefault INTEGER DEFAULT 0, GradeOrder INTEGER DEFAULT 0, MinPoint INTEGER DEFAULT 0, IsVip INTEGER DEFAULT 0
);
CREATE TABLE DS_UserInf (
  UserID INTEGER PRIMARY KEY, UserName TEXT UNIQUE, PassWord TEXT, Email TEXT, TrueName TEXT, TrueName2 TEXT, Sex INTEGER DEFAULT 0,
  Tel TEXT, Handset TEXT, Address TEXT, PostCode TEXT, City TEXT, IDCard TEXT, Question TEXT, Answer TEXT,
  RegDate DATETIME, LastTime DATETIME, LoginTimes INTEGER DEFAULT 0, LastIP TEXT, GradeID INTEGER DEFAULT 1, IsVip INTEGER DEFAULT 0,
  IsLock INTEGER DEFAULT 0, UserType INTEGER DEFAULT 0, PointSum INTEGER DEFAULT 0, Fund REAL DEFAULT 0, Debt REAL DEFAULT 0,
  ShoppingCar TEXT, BrowseHis TEXT, IMNumber TEXT, IMTypeID INTEGER DEFAULT 0, AreaOneID INTEGER DEFAULT 0, AreaTwoID INTEGER DEFAULT 0,
  AreaTwoOther TEXT, SendMode INTEGER DEFAULT 0, PayMode INTEGER DEFAULT 0,
  InTrueName TEXT, InTrueName2 TEXT, InSex INTEGER DEFAULT 0, InTel TEXT, InHandset TEXT, InAddress TEXT, InEmail TEXT,
  InPostCode TEXT, InCity TEXT, InAreaOneID INTEGER DEFAULT 0, InAreaTwoID INTEGER DEFAULT 0, InSendMode INTEGER DEFAULT 0,
  InPayMode INTEGER DEFAULT 0, InOtherRemark1 TEXT, InOtherRemark2 TEXT,
  IsTFree INTEGER DEFAULT 0, IsRecommender INTEGER DEFAULT 0, RecommenderGrade INTEGER DEFAULT 0, RecommenderID INTEGER DEFAULT 0,
  RecommenderNumber TEXT, IsPurviewOne INTEGER DEFAULT 0, ExpressPrintName TEXT, IsTaobaoUp INTEGER DEFAULT 0, Remark TEXT
);
CREATE TABLE DS_ClassInf (
  ClassID INTEGER PRIMARY KEY, ClassName TEXT, FatherID INTEGER DEFAULT 0, ClassLevel TEXT, ChildSum INTEGER DEFAULT 0,
  "Order" INTEGER DEFAULT 0, IsShow INTEGER DEFAULT 1, IsBold INTEGER DEFAULT 0, TitleColor TEXT, Explain TEXT, ClassImage TEXT,
  LinkUrl TEXT, Description TEXT, Keywords TEXT, WebTitle TEXT, GDSClassNum TEXT,
  Attribute01 TEXT, Attribute02 TEXT, Attribute03 TEXT, Attribute04 TEXT, Attribute05 TEXT, Attribute06 TEXT, Attribute07 TEXT, Attribute08 TEXT, Attribute09 TEXT, Attribute10 TEXT, Attribute11 TEXT, Attribute12 TEXT, Attribute13 TEXT, Attribute14 TEXT, Attribute15 TEXT, Attribute16 TEXT, Attribute17 TEXT, Attribute18 TEXT, Attribute19 TEXT, Attribute20 TEXT, Attribute21 TEXT, Attribute22 TEXT, Attribute23 TEXT, Attribute24 TEXT, Attribute25 TEXT, Attribute26 TEXT, Attribute27 TEXT, Attribute28 TEXT, Attribute29 TEXT, Attribute30 TEXT,
  Attribute01_Default TEXT, Attribute02_Default TEXT, Attribute03_Default TEXT, Attribute04_Default TEXT, Attribute05_Default TEXT, Attribute06_Default TEXT, Attribute07_Default TEXT, Attribute08_Default TEXT, Attribute09_Default TEXT, Attribute10_Default TEXT, Attribute11_Default TEXT, Attribute12_Default TEXT, Attribute13_Default TEXT, Attribute14_Default TEXT, Attribute15_Default TEXT, Attribute16_Default TEXT, Attribute17_Default TEXT, Attribute18_Default TEXT, Attribute19_Default TEXT, Attribute20_Default TEXT, Attribute21_Default TEXT, Attribute22_Default TEXT, Attribute23_Default TEXT, Attribute24_Default TEXT, Attribute25_Default TEXT, Attribute26_Default TEXT, Attribute27_Default TEXT, Attribute28_Default TEXT, Attribute29_Default TEXT, Attribute30_Default TEXT,
  MultiAttribute01 TEXT, MultiAttribute02 TEXT, MultiAttribute03 TEXT, MultiAttribute04 TEXT, MultiAttribute05 TEXT, MultiAttribute06 TEXT, MultiAttribute07 TEXT, MultiAttribute08 TEXT, MultiAttribute09 TEXT, MultiAttribute10 TEXT, MultiAttribute01_Default TEXT, MultiAttribute02_Default TEXT, MultiAttribute03_Default TEXT, MultiAttribute04_Default TEXT, MultiAttribute05_Default TEXT, MultiAttribute06_Default TEXT, MultiAttribute07_Default TEXT, MultiAttribute08_Default TEXT, MultiAttribute09_Default TEXT, MultiAttribute10_Default TEXT,
  ImageAttribute01 TEXT, ImageAttribute02 TEXT, ImageAttribute03 TEXT, ImageAttribute04 TEXT, ImageAttribute05 TEXT, ImageAttribute01_Default TEXT, ImageAttribute02_Default TEXT, ImageAttribute03_Default TEXT, ImageAttribute04_Default TEXT, ImageAttribute05_Default TEXT,
  FittingsAttribute01 TEXT, FittingsAttribute02 TEXT, FittingsAttribute03 TEXT, FittingsAttribute04 TEXT, FittingsAttribute05 TEXT, IntensifyAttribute01 TEXT, IntensifyAttribute02 TEXT, IntensifyAttribute03 TEXT
);
CREATE TABLE DS_BrandInf (
  BrandID INTEGER PRIMARY KEY, BrandName TEXT, BrandName2 TEXT, LogoImage TEXT, LogoUrl TEXT, Height INTEGER DEFAULT 0,
  Width INTEGER DEFAULT 0, "Order" INTEGER DEFAULT 0, IsShow INTEGER DEFAULT 1, IsBold INTEGER DEFAULT 0, TitleColor TEXT,
  Remark TEXT, Description TEXT, Keywords TEXT, WebTitle TEXT, LinkUrl TEXT, GDSBrandNum TEXT
);
CREATE TABLE DS_ProductInf (
  ProductID INTEGER PRIMARY KEY, ProductNumber TEXT, ProductName TEXT, ProductSpec TEXT, CodeNumber TEXT, StockNo TEXT,
  ClassID INTEGER DEFAULT 0, BrandID INTEGER DEFAULT 0, ProviderID INTEGER DEFAULT 0, DepotID INTEGER DEFAULT 0, UnitID INTEGER DEFAULT 0,
  Unit TEXT, SmallPic TEXT, BigPic TEXT, Brief TEXT, Explain TEXT, Description TEXT, Keywords TEXT, WebTitle TEXT,
  MarketPrice REAL DEFAULT 0, Price REAL DEFAULT 0, VIPPrice REAL DEFAULT 0, CostPrice REAL DEFAULT 0, PreferentialPrice REAL DEFAULT 0,
  ExchangePrice REAL DEFAULT 0, Price1 REAL DEFAULT 0, Price2 REAL DEFAULT 0, Price3 REAL DEFAULT 0, Price4 REAL DEFAULT 0, Price5 REAL DEFAULT 0, Price6 REAL DEFAULT 0, Price7 REAL DEFAULT 0, Price8 REAL DEFAULT 0, Price9 REAL DEFAULT 0, Price10 REAL DEFAULT 0, Price11 REAL DEFAULT 0, Price12 REAL DEFAULT 0, Price13 REAL DEFAULT 0, Price14 REAL DEFAULT 0, Price15 REAL DEFAULT 0, Price16 REAL DEFAULT 0, Price17 REAL DEFAULT 0, Price18 REAL DEFAULT 0, Price19 REAL DEFAULT 0, Price20 REAL DEFAULT 0,
  Weight REAL DEFAULT 0, FloatID INTEGER DEFAULT 0, Amount INTEGER DEFAULT 0, MinOrderAmout INTEGER DEFAULT 0,
  StockAlarmNum INTEGER DEFAULT 0, StockAlarmType INTEGER DEFAULT 0, PresentPoint INTEGER DEFAULT 0,
  IsBold INTEGER DEFAULT 0, TitleColor TEXT, IsCommend INTEGER DEFAULT 0, IsFirstPage INTEGER DEFAULT 0, IsSpecial INTEGER DEFAULT 0,
  IsNew INTEGER DEFAULT 0, IsShow INTEGER DEFAULT 1, Hits INTEGER DEFAULT 0, SaleSum INTEGER DEFAULT 0,
  AddTime DATETIME, EndTime DATETIME, ExchangeStart DATETIME, ExchangeEnd DATETIME, GDSProudctNum TEXT,
  TBCid TEXT, TBProps TEXT, TBID TEXT, TBSaleProps TEXT,
  Attribute01 TEXT, Attribute02 TEXT, Attribute03 TEXT, Attribute04 TEXT, Attribute05 TEXT, Attribute06 TEXT, Attribute07 TEXT, Attribute08 TEXT, Attribute09 TEXT, Attribute10 TEXT, Attribute11 TEXT, Attribute12 TEXT, Attribute13 TEXT, Attribute14 TEXT, Attribute15 TEXT, Attribute16 TEXT, Attribute17 TEXT, Attribute18 TEXT, Attribute19 TEXT, Attribute20 TEXT, Attribute21 TEXT, Attribute22 TEXT, Attribute23 TEXT, Attribute24 TEXT, Attribute25 TEXT, Attribute26 TEXT, Attribute27 TEXT, Attribute28 TEXT, Attribute29 TEXT, Attribute30 TEXT, MultiAttribute01 TEXT, MultiAttribute02 TEXT, MultiAttribute03 TEXT, MultiAttribute04 TEXT, MultiAttribute05 TEXT, MultiAttribute06 TEXT, MultiAttribute07 TEXT, MultiAttribute08 TEXT, MultiAttribute09 TEXT, MultiAttribute10 TEXT, ImageAttribute01 TEXT, ImageAttribute02 TEXT, ImageAttribute03 TEXT, ImageAttribute04 TEXT, ImageAttribute05 TEXT,
  IntensifyAttribute01 INTEGER DEFAULT 0, IntensifyAttribute02 INTEGER DEFAULT 0, IntensifyAttribute03 INTEGER DEFAULT 0
);
CREATE TABLE DS_PayMode (
  PayID INTEGER PRIMARY KEY, PayMode TEXT, Explain TEXT, ModeType INTEGER DEFAULT 1, "Order" INTEGER DEFAULT 0, IsShow INTEGER DEFAULT 1,
  Remark1 TEXT, Remark2 TEXT, Remark3 TEXT, Remark4 TEXT, UserGrade TEXT, CurrencyID INTEGER DEFAULT 0,
  IsExchangePay INTEGER DEFAULT 0, ChargeMode REAL DEFAULT 0, ChargeVale REAL DEFAULT 0
);
CREATE TABLE DS_SendMode (
  SendID INTEGER PRIMARY KEY, SendMode TEXT, Explain TEXT, BasePrice REAL DEFAULT 0, FloatType INTEGER DEFAULT 0,
  "Order" INTEGER DEFAULT 0, IsShow INTEGER DEFAULT 1, DepotID TEXT, UserGrade TEXT, MinWeight REAL DEFAULT 0, MaxWeight REAL DEFAULT 0,
  PrintFormat TEXT, ChargeMode INTEGER DEFAULT 0, LadderID INTEGER DEFAULT 0
);
CREATE TABLE DS_OrderForm (
  OFID TEXT PRIMARY KEY, OutOFID TEXT, OFTime DATETIME, UserID INTEGER DEFAULT 0, TrueName TEXT, OFState INTEGER DEFAULT 0,
  OFAmount INTEGER DEFAULT 0, OFGoodsMoney REAL DEFAULT 0, OFSendMoney REAL DEFAULT 0, OFMoneySum REAL DEFAULT 0, OFTax REAL DEFAULT 0,
  PayCharge REAL DEFAULT 0, PresentPointSum INTEGER DEFAULT 0, OFPayMode TEXT, OFPayModeID INTEGER DEFAULT 0,
  OFSendMode TEXT, OFSendModeID INTEGER DEFAULT 0, InUserName TEXT, InUserName2 TEXT, InUserSex INTEGER DEFAULT 0, InTel TEXT,
  InHandset TEXT, InAddress TEXT, InEmail TEXT, InPostCode TEXT, InAreaOne TEXT, InAreaTwo TEXT, InCity TEXT,
  InSelAreaID INTEGER DEFAULT 0, Remark TEXT, VoucherID INTEGER DEFAULT 0, VoucherMoney REAL DEFAULT 0, VoucherNum TEXT,
  PackID INTEGER DEFAULT 0, PackPrice REAL DEFAULT 0, DepotID INTEGER DEFAULT 0,
  OFSSure INTEGER DEFAULT 0, OFSPayment INTEGER DEFAULT 0, OFSGathering INTEGER DEFAULT 0, OFIsStock INTEGER DEFAULT 0,
  OFSConsigment INTEGER DEFAULT 0, OFSReceipt INTEGER DEFAULT 0, OFIsInvalid INTEGER DEFAULT 0,
  RecommenderID INTEGER DEFAULT 0, IsRcReturn INTEGER DEFAULT 0, OtherRemark1 TEXT, OtherRemark2 TEXT, CurrencyID INTEGER DEFAULT 0,
  ManageRemarkFlag INTEGER DEFAULT 0, ManageRemark TEXT, ToUserRemark TEXT, UserTerminal INTEGER DEFAULT 0
);
CREATE TABLE DS_OrderFormItem (
  ItemID INTEGER PRIMARY KEY, OFID TEXT, ProductID INTEGER DEFAULT 0, ProductName TEXT, ProductNumber TEXT, ProductSpec TEXT,
  Speciality TEXT, Price REAL DEFAULT 0, Amount INTEGER DEFAULT 0, BuyType INTEGER DEFAULT 0, Weight REAL DEFAULT 0,
  PresentPoint INTEGER DEFAULT 0, DepotID INTEGER DEFAULT 0, IntensifyAttribute01 INTEGER DEFAULT 0, IntensifyAttribute02 INTEGER DEFAULT 0, IntensifyAttribute03 INTEGER DEFAULT 0,
  OtherRemark1 TEXT, OtherRemark2 TEXT, OtherRemark3 TEXT
);
CREATE TABLE DS_NewsClass (ClassID INTEGER PRIMARY KEY, ClassTitle TEXT, ClassOrder INTEGER DEFAULT 0, ClassType INTEGER DEFAULT 0,
  IsBold INTEGER DEFAULT 0, IsShow INTEGER DEFAULT 1, TitleColor TEXT, WebTitle TEXT, Keywords TEXT, Description TEXT);
CREATE TABLE DS_News (
  NewsID INTEGER PRIMARY KEY, Title TEXT, Content TEXT, AddTime DATETIME, Hits INTEGER DEFAULT 0, ClassID INTEGER DEFAULT 1,
  IsBold INTEGER DEFAULT 0, TitleColor TEXT, LinkUrl TEXT, IsShow INTEGER DEFAULT 1, PicUrl TEXT,
  IsPcShow INTEGER DEFAULT 1, IsMobileShow INTEGER DEFAULT 1, IsMiniShow INTEGER DEFAULT 1
);
CREATE TABLE DS_HelpInf (HelpID INTEGER PRIMARY KEY, Title TEXT, Content TEXT, ClassID INTEGER DEFAULT 0, "Order" INTEGER DEFAULT 0, LinkUrl TEXT, HelpType INTEGER DEFAULT 0);
CREATE TABLE DS_adInf (adID INTEGER PRIMARY KEY, adName TEXT, adType INTEGER DEFAULT 0, Width INTEGER DEFAULT 0, Height INTEGER DEFAULT 0,
  Par1 TEXT, Par2 TEXT, Par3 TEXT, Par4 TEXT, Par5 TEXT, PageCode TEXT, Explain TEXT, Content TEXT);
CREATE TABLE DS_adItem (ItemID INTEGER PRIMARY KEY, adID INTEGER DEFAULT 0, ItemName TEXT, ItemUrl TEXT, ImageUrl TEXT,
  "Order" INTEGER DEFAULT 0, intPar1 INTEGER DEFAULT 0, intPar2 INTEGER DEFAULT 0);
