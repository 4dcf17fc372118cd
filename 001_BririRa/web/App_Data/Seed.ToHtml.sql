-- 静态页面管理(Admin/ToHtmlManage.aspx)的权限号
INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES (106, '静态页面', 1, 6);
