-- 地区(省/市/区,AreaLevel 每级 4 位)、仓库、特价管理权限
INSERT INTO DS_Parameter_Area (AreaID, AreaName, AreaLevel, FatherID, AreaOrder) VALUES
  (1, '北京市', '0001', 0, 1), (2, '北京市', '00010001', 1, 1), (3, '海淀区', '000100010001', 2, 1), (4, '朝阳区', '000100010002', 2, 2),
  (5, '广东省', '0002', 0, 2), (6, '广州市', '00020001', 5, 1), (7, '深圳市', '00020002', 5, 2),
  (8, '上海市', '0003', 0, 3), (9, '上海市', '00030001', 8, 1), (10, '浦东新区', '000300010001', 9, 1);
INSERT INTO DS_DepotInf (DepotID, DepotNumber, DepotName, DepotAddress) VALUES (1, 'CK01', '北京仓', '北京市海淀区'), (2, 'CK02', '广州仓', '广州市天河区');
INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES (208, '特价商品', 2, 8);
