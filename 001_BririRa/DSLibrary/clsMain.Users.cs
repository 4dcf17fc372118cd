using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Mail;
using System.Text;
using S = DSStructon.clsMain;

namespace DSLibrary
{
	/// <summary>
	/// 会员:注册、登录日志、浏览记录、当前特价、系统邮件与发送、收货人、退换货、仓库、快递公司、订单设置、IM 类型。
	/// </summary>
	public partial class clsMain
	{
		#region 会员
		//注册会员。返回:0 成功,1 失败,2 会员名已存在
		public int SaveUserInf(S.stUserInf u)
		{
			try
			{
				if (Convert.ToInt32(GetScalar("SELECT COUNT(*) FROM DS_UserInf WHERE UserName = @p0", u.strUserName ?? "")) > 0) return 2;
				object oGrade = GetScalar("SELECT GradeID FROM DS_UserGrade WHERE IsDefault = 1 LIMIT 1");
				ExecuteSql("INSERT INTO DS_UserInf (UserName, PassWord, Email, TrueName, Sex, Tel, Handset, Address, PostCode, RegDate, LastTime, GradeID, ShoppingCar, BrowseHis) "
					+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p9, @p10, '', '')",
					u.strUserName, u.strPassWord, u.strEmail ?? "", u.strTrueName ?? "", u.intSex, u.strTel ?? "", u.strHandset ?? "",
					u.strAddress ?? "", u.strPostCode ?? "", DateTime.Now, oGrade == null ? 1 : Convert.ToInt32(oGrade));
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//登录日志:strPar1 会员名,strPar2 IP
		public int UserLoginLog(S.stInParamter myInParamter)
		{
			ExecuteSql("INSERT INTO DS_UserLoginLog (UserName, LoginIP, LoginTime) VALUES (@p0, @p1, @p2)", myInParamter.strPar1 ?? "", myInParamter.strPar2 ?? "", DateTime.Now);
			ExecuteSql("UPDATE DS_UserInf SET LastTime = @p0, LastIP = @p1, LoginTimes = LoginTimes + 1 WHERE UserName = @p2", DateTime.Now, myInParamter.strPar2 ?? "", myInParamter.strPar1 ?? "");
			return 0;
		}

		//浏览记录:DS_UserInf.BrowseHis 存以逗号分隔的商品ID
		public S.stProductInf[] getBrowseHistory(int intUserID)
		{
			object o = GetScalar("SELECT BrowseHis FROM DS_UserInf WHERE UserID = @p0", intUserID);
			List<S.stProductInf> myList = new List<S.stProductInf>();
			foreach (string strID in (o == null ? "" : o.ToString()).Split(','))
			{
				int n;
				if (!int.TryParse(strID.Trim(), out n)) continue;
				DataTable myTable = GetTable("SELECT * FROM DS_ProductInf WHERE ProductID = @p0", n);
				if (myTable.Rows.Count > 0) myList.Add(ToStruct<S.stProductInf>(myTable.Rows[0]));
			}
			return myList.ToArray();
		}
		#endregion

		#region 特价
		//intType=0:特价时段包含现在的特价商品(strPar1 "-1"、intNum1 -1 表示不限分类与数量)
		public S.stProductInf[] getAllSpecialPriceInf(S.stProductInf[] arrSpecial, S.stInParamter myInParamter)
		{
			List<S.stProductInf> myList = new List<S.stProductInf>();
			for (int i = 0; arrSpecial != null && i < arrSpecial.Length; i++)
			{
				if (arrSpecial[i].AddTime <= DateTime.Now && arrSpecial[i].EndTime >= DateTime.Now) myList.Add(arrSpecial[i]);
			}
			return myList.ToArray();
		}
		#endregion

		#region 系统邮件
		//取得系统邮件模板:intType 3 找回密码,5 订单通知顾客,54 订单通知管理员。收件人未设定时为网站的系统邮箱 strSysEmail
		public S.stSysEmail getSelSysEMail(string strSysEmail, int intType)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_SysEmail WHERE EmailType = @p0", intType);
			if (myTable.Rows.Count == 0)
			{
				S.stSysEmail myNone = new S.stSysEmail();
				myNone.IsAuto = 1;
				return myNone;
			}
			S.stSysEmail mySysEmail = ToStruct<S.stSysEmail>(myTable.Rows[0]);
			if (mySysEmail.RecipientsEmail == "") mySysEmail.RecipientsEmail = strSysEmail ?? "";
			return mySysEmail;
		}

		//经 SMTP 发送邮件(服务器与端口取自网站配置)。返回:0 成功,1 失败
		public int SendEmail(S.stEmail myEmail)
		{
			try
			{
				using (MailMessage myMessage = new MailMessage(myEmail.strFrom, myEmail.strTo))
				{
					myMessage.Subject = myEmail.strSubject ?? "";
					myMessage.Body = myEmail.strBody ?? "";
					myMessage.IsBodyHtml = myEmail.intFormat == 1;
					myMessage.SubjectEncoding = Encoding.UTF8;
					myMessage.BodyEncoding = Encoding.UTF8;
					if (!string.IsNullOrEmpty(myEmail.SMTPCC)) myMessage.CC.Add(myEmail.SMTPCC);
					using (SmtpClient mySmtp = new SmtpClient(myEmail.SMTPServer, myEmail.MailPort > 0 ? myEmail.MailPort : 25))
					{
						if (myEmail.SMTPValidate == 1) mySmtp.Credentials = new NetworkCredential(myEmail.SMTPUser, myEmail.SMTPPass);
						mySmtp.Send(myMessage);
					}
				}
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}
		#endregion

		#region 收货人
		//新增收货人。返回:0 成功,1 失败,2 相同地址已存在
		public int SaveUserInceptInf(S.stInParamter myInParamter, S.stUserInceptInf inf)
		{
			try
			{
				if (Convert.ToInt32(GetScalar("SELECT COUNT(*) FROM DS_UserInceptInf WHERE UserID = @p0 AND TrueName = @p1 AND Address = @p2",
					inf.UserID, inf.strTrueName ?? "", inf.strAddress ?? "")) > 0) return 2;
				if (inf.IsDefault == 1) ExecuteSql("UPDATE DS_UserInceptInf SET IsDefault = 0 WHERE UserID = @p0", inf.UserID);
				ExecuteSql("INSERT INTO DS_UserInceptInf (UserID, TrueName, TrueName2, Sex, Tel, Handset, PostCode, Email, Address, City, AreaOneID, AreaTwoID, IsDefault) "
					+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
					inf.UserID, inf.strTrueName ?? "", inf.strTrueName2 ?? "", inf.intSex, inf.strTel ?? "", inf.strHandset ?? "", inf.strPostCode ?? "",
					inf.strEmail ?? "", inf.strAddress ?? "", inf.strCity ?? "", inf.AreaOneID, inf.AreaTwoID, inf.IsDefault);
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//修改收货人(按 InceptID)。返回:0 成功,1 失败
		public int UpdateUserInceptInf(S.stInParamter myInParamter, S.stUserInceptInf inf)
		{
			try
			{
				if (inf.IsDefault == 1) ExecuteSql("UPDATE DS_UserInceptInf SET IsDefault = 0 WHERE UserID = @p0", inf.UserID);
				int n = ExecuteSql("UPDATE DS_UserInceptInf SET TrueName = @p0, TrueName2 = @p1, Sex = @p2, Tel = @p3, Handset = @p13, PostCode = @p4, Email = @p5, Address = @p6, "
					+ "City = @p7, AreaOneID = @p8, AreaTwoID = @p9, IsDefault = @p10 WHERE InceptID = @p11 AND UserID = @p12",
					inf.strTrueName ?? "", inf.strTrueName2 ?? "", inf.intSex, inf.strTel ?? "", inf.strPostCode ?? "", inf.strEmail ?? "",
					inf.strAddress ?? "", inf.strCity ?? "", inf.AreaOneID, inf.AreaTwoID, inf.IsDefault, inf.InceptID, inf.UserID, inf.strHandset ?? "");
				return n > 0 ? 0 : 1;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//删除收货人 strPar1(InceptID)
		public int DeleteUserInceptInf(S.stInParamter myInParamter)
		{
			return ExecuteSql("DELETE FROM DS_UserInceptInf WHERE InceptID = @p0", ToInt(myInParamter.strPar1)) > 0 ? 0 : 1;
		}

		//intType=1:会员 strPar1(UserID)的全部收货人,默认的在前;没有时返回 null
		public S.stUserInceptInf[] getAllUserInceptInf(S.stInParamter myInParamter)
		{
			return ToArray<S.stUserInceptInf>(GetTable("SELECT * FROM DS_UserInceptInf WHERE UserID = @p0 ORDER BY IsDefault DESC, InceptID", ToInt(myInParamter.strPar1)));
		}

		//intType=0:收货人 strPar1(InceptID)
		public S.stUserInceptInf getUserInceptInf(S.stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_UserInceptInf WHERE InceptID = @p0", ToInt(myInParamter.strPar1));
			return ToStruct<S.stUserInceptInf>(myTable.Rows.Count == 0 ? myTable.NewRow() : myTable.Rows[0]);
		}
		#endregion

		#region 退换货
		//申请退换货:编号由时间生成,带申请的商品项目。返回:0 成功,1 失败
		public int SaveOFReShipInf(S.stOFReShip myReShip)
		{
			try
			{
				if (string.IsNullOrEmpty(myReShip.ReShipNum)) myReShip.ReShipNum = FormatDateTime(DateTime.Now, 2);
				ExecuteSql("INSERT INTO DS_OFReShip (ReShipNum, OFID, UserID, InUserName, ReShipTime, ReShipMoney, ReShipState, InAddress, InEmail, InHandset, InPostCode, InTel, ApplyRemark) "
					+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 0, @p6, @p7, @p8, @p9, @p10, @p11)",
					myReShip.ReShipNum, myReShip.OFID ?? "", myReShip.UserID, myReShip.InUserName ?? "", DateTime.Now, myReShip.ReShipMoney,
					myReShip.InAddress ?? "", myReShip.InEmail ?? "", myReShip.InHandset ?? "", myReShip.InPostCode ?? "", myReShip.InTel ?? "", myReShip.ApplyRemark ?? "");
				for (int i = 0; myReShip.ItemArr != null && i < myReShip.ItemArr.Length; i++)
				{
					S.stProductInf p = myReShip.ItemArr[i];
					ExecuteSql("INSERT INTO DS_OFReShipItem (ReShipNum, OFItemID, ProductID, ProductName, ProductNumber, Speciality, Price, ReShipAmount, BuyType) "
						+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
						myReShip.ReShipNum, p.intTemp1, p.ProductID, p.ProductName ?? "", p.ProductNumber ?? "", p.strSpeciality ?? "", p.flPrice, p.intAmount, p.intBuyType);
				}
				return 0;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		//intType=1:会员 strPar1(UserID)已发货、未作废的订单,可申请退换货;没有时返回 null
		public S.stOrderForm[] getReShipOrderInf(S.stInParamter myInParamter)
		{
			return ToArray<S.stOrderForm>(GetTable("SELECT * FROM DS_OrderForm WHERE UserID = @p0 AND OFSConsigment = 1 AND OFIsInvalid = 0 ORDER BY OFTime DESC", ToInt(myInParamter.strPar1)));
		}

		//会员查询退换货(SearchType=1 只查 intUserID 的):KeyType 0 申请编号,1 订单号,2 收货人;intTemp 状态(-1 全部);日期 yyyy-MM-dd 或空
		public S.stOFReShip[] SearchAllOFReShipInf(S.stOFConsignSearchParamter mySearch)
		{
			StringBuilder sb = new StringBuilder("SELECT * FROM DS_OFReShip WHERE 1 = 1");
			List<object> arrPar = new List<object>();
			if (mySearch.SearchType == 1)
			{
				sb.Append(" AND UserID = @p" + arrPar.Count);
				arrPar.Add(mySearch.intUserID);
			}
			if (!string.IsNullOrEmpty(mySearch.SearchKey))
			{
				string[] arrColumn = { "ReShipNum", "OFID", "InUserName" };
				sb.Append(" AND " + arrColumn[mySearch.KeyType >= 0 && mySearch.KeyType < 3 ? mySearch.KeyType : 0] + " LIKE @p" + arrPar.Count);
				arrPar.Add("%" + mySearch.SearchKey + "%");
			}
			if (mySearch.intTemp >= 0)
			{
				sb.Append(" AND ReShipState = @p" + arrPar.Count);
				arrPar.Add(mySearch.intTemp);
			}
			if (!string.IsNullOrEmpty(mySearch.strStartDate))
			{
				sb.Append(" AND ReShipTime >= @p" + arrPar.Count);
				arrPar.Add(Convert.ToDateTime(mySearch.strStartDate).Date);
			}
			if (!string.IsNullOrEmpty(mySearch.strEndDate))
			{
				sb.Append(" AND ReShipTime < @p" + arrPar.Count);
				arrPar.Add(Convert.ToDateTime(mySearch.strEndDate).Date.AddDays(1));
			}
			return ToArray<S.stOFReShip>(GetTable(sb.Append(" ORDER BY ReShipID DESC").ToString(), arrPar.ToArray()));
		}

		//intType=1:会员 strPar1(UserID)的全部退换货,新的在前;没有时返回 null
		public S.stOFReShip[] getAllOFReShipInf(S.stInParamter myInParamter)
		{
			return ToArray<S.stOFReShip>(GetTable("SELECT * FROM DS_OFReShip WHERE UserID = @p0 ORDER BY ReShipID DESC", ToInt(myInParamter.strPar1)));
		}

		//intType=0:编号 strPar1 的退换货,带商品项目(intTemp1 为项目ID);没有时 ReShipNum 为 null
		public S.stOFReShip getOFReShip(S.stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_OFReShip WHERE ReShipNum = @p0", myInParamter.strPar1 ?? "");
			if (myTable.Rows.Count == 0) return new S.stOFReShip();
			S.stOFReShip myReShip = ToStruct<S.stOFReShip>(myTable.Rows[0]);
			myReShip.ItemArr = ToArray<S.stProductInf>(GetTable("SELECT ItemID AS intTemp1, ProductID, ProductName, ProductNumber, Speciality AS strSpeciality, "
				+ "Price AS flPrice, ReShipAmount AS intAmount, BuyType AS intBuyType FROM DS_OFReShipItem WHERE ReShipNum = @p0 ORDER BY ItemID", myReShip.ReShipNum));
			return myReShip;
		}

		//intType=0:按编号修改寄回的快递公司、快递单号与状态。返回:0 成功,1 失败
		public int UpdateOFReShipInf(S.stOFReShip myReShip, S.stInParamter myInParamter)
		{
			try
			{
				return ExecuteSql("UPDATE DS_OFReShip SET ExpressCorpID = @p0, ExpressNum = @p1, ReShipState = @p2 WHERE ReShipNum = @p3",
					myReShip.ExpressCorpID, myReShip.ExpressNum ?? "", myReShip.ReShipState, myReShip.ReShipNum ?? "") > 0 ? 0 : 1;
			}
			catch (Exception)
			{
				return 1;
			}
		}
		#endregion

		#region 仓库、快递公司、订单设置、IM 类型
		//intType=0:仓库 strPar1(DepotID)
		public S.stDepotInf getDepotInf(S.stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_DepotInf WHERE DepotID = @p0", ToInt(myInParamter.strPar1));
			return ToStruct<S.stDepotInf>(myTable.Rows.Count == 0 ? myTable.NewRow() : myTable.Rows[0]);
		}

		//全部快递公司;没有时返回空数组
		public S.stExpressCorp[] getAllExpressCorpInf(S.stInParamter myInParamter)
		{
			return ToArray<S.stExpressCorp>(GetTable("SELECT * FROM DS_ExpressCorp ORDER BY \"Order\", ExpressCorpID")) ?? new S.stExpressCorp[0];
		}

		//intType=0:订单设置
		public S.stOrderConfig getOrderConfigInf(S.stInParamter myInParamter)
		{
			DataTable myTable = GetTable("SELECT * FROM DS_OrderConfig LIMIT 1");
			return myTable.Rows.Count == 0 ? new S.stOrderConfig() : ToStruct<S.stOrderConfig>(myTable.Rows[0]);
		}

		//intType=0:全部 IM 类型
		public S.stParamterIM[] getAllParameter_IMInf(S.stInParamter myInParamter)
		{
			return ToArray<S.stParamterIM>(GetTable("SELECT * FROM DS_ParamterIM ORDER BY \"Order\", IMID"));
		}
		#endregion
	}
}
