-- 网站统计:前台页面的每次来访(Global.asax 记录)
CREATE TABLE DS_Counter (
  CounterID INTEGER PRIMARY KEY, VisitTime DATETIME NOT NULL, VisitIP TEXT, VisitSite TEXT, Browser TEXT, OS TEXT
);
