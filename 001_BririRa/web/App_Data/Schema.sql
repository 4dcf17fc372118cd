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
  TaxFormat TEXT, VisitLimitLanguages TEXT, VisitLimitKey TEXT, VisitLimitExplain TEXT, IsLoginVerify INTEGER DEFAULT 0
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
