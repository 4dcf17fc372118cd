-- 后台:页面区域(ShowSite 1 首页,2 分类页,3 品牌页;ClassID 为分类或品牌;IsShow 1 显示,0 停用)
CREATE TABLE DS_PageArea (
  AreaID INTEGER PRIMARY KEY, AreaTitle TEXT, TitleColor TEXT, IsBold INTEGER DEFAULT 0, ImageUrl TEXT, ImageH INTEGER DEFAULT 0, ImageW INTEGER DEFAULT 0,
  "Order" INTEGER DEFAULT 0, ShowSite INTEGER DEFAULT 1, ClassID INTEGER DEFAULT 0, ShowNumber INTEGER DEFAULT 0, ColumnsNumber INTEGER DEFAULT 0,
  IsShow INTEGER DEFAULT 1, ProductIDInf TEXT, Explain TEXT, MoreUrl TEXT
);
-- 商品加强属性的选项(AttributeType 为第几组,1-3)
CREATE TABLE DS_ProductIntensifyAtt (
  AttributeID INTEGER PRIMARY KEY, AttributeName TEXT NOT NULL, PriceDiff REAL DEFAULT 0, AttributeStock INTEGER DEFAULT 0, AttributeNum INTEGER DEFAULT 0,
  AttributeOrder INTEGER DEFAULT 0, ProductID INTEGER NOT NULL, AttributeType INTEGER DEFAULT 1, CodeNumber TEXT
);
-- 动态(集锦)、内容块(ItemType 1 图片,2 视频,3 文字)、分类
CREATE TABLE DS_Moments (
  MomentsID INTEGER PRIMARY KEY, strID TEXT, Title TEXT, TitleImage TEXT, ClassID INTEGER DEFAULT 0, ShopID INTEGER DEFAULT 0, VisitCount INTEGER DEFAULT 0,
  IsShow INTEGER DEFAULT 1, IsTop INTEGER DEFAULT 0, IsReview INTEGER DEFAULT 0, AddTime DATETIME
);
CREATE TABLE DS_MomentsItem (ItemID INTEGER PRIMARY KEY, MomentsID INTEGER, ItemType INTEGER, ItemOrder INTEGER DEFAULT 0, ItemContent TEXT, FileUrl TEXT);
CREATE TABLE DS_MomentsClass (ClassID INTEGER PRIMARY KEY, ClassName TEXT, ClassOrder INTEGER DEFAULT 0);
