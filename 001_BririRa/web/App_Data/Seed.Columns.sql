-- 动态分类;动态管理的权限号(mAdmin/mMomentsSave)
INSERT INTO DS_MomentsClass (ClassID, ClassName, ClassOrder) VALUES (1, '店铺动态', 1), (2, '买家秀', 2);
INSERT INTO DS_PurviewInf (PurviewNumber, PurviewName, ClassType, PurOrder) VALUES (347, '动态管理', 3, 47);
