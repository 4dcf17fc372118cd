-- 结算:两种礼品包装
INSERT INTO DS_PackInf (PackID, PackTitle, Explain, intOrder, Price, IsShow, IsDefault) VALUES
  (1, '普通包装', '纸盒包装', 1, 0, 1, 1), (2, '礼品包装', '礼盒加贺卡', 2, 8, 1, 0);
