-- First-start data: the config row, one language and currency, one admin holding every purview (admin / admin888).
INSERT INTO DS_Currency (CurrencyID, CurrencyName, CurrencySymbol, DefinitionFormat) VALUES (1, '人民币', '￥', '');
INSERT INTO DS_Language (LanguageID, LanguageName, CharSet, IsDefault) VALUES (1, '简体中文', 'zh-CN', 1);
INSERT INTO DS_ConfigInf (ConfigID, WebName, WebURL, CorpName, LinkMan, Tel, Handset, Email, Address, PostCode, ICP, Copyright,
  TemplateNumber, TemplateUrl, HtmlFolder, StateExplain, MobileStateExplain, CharSet, AdminCharSet, LanguageInf, PriceFormat,
  SessionTimeOut, SysUpdate, CurrencyID, SysEmail, SMTPServer, MailPort, SMTPEmail)
VALUES (1, 'BririRa 网上商城', 'http://127.0.0.1:8080/', 'BririRa', '张三', '010-12345678', '13800000000', 'shop@bririra.local',
  '北京市海淀区', '100080', '京ICP备00000000号', 'Copyright © BririRa', 'TP1', 'TP1', 'html', '网站维护中，请稍后访问。',
  '手机商城维护中，请稍后访问。', 'zh-CN', 'zh-CN', '', '0.00', 30, '2020-01-13', 1, 'shop@bririra.local', '127.0.0.1', 2525,
  'shop@bririra.local');
INSERT INTO DS_AdminInf (AdminID, AdminName, PassWord, Purview, Grade) VALUES (1, 'admin', '7FEF6171469E80D32C0559F88B377245', '', -1);
