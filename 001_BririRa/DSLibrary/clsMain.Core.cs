using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web;

namespace DSLibrary
{
	public partial class clsMain
	{
		#region 网站配置修改
		//intType=3:注册码;4:网站开关(电脑版/手机版状态与说明);9:静态页(IsHtml,HtmlFolder)
		//返回:0 成功,1 失败
		public int UpdateConfigInf(DSStructon.clsMain.stInParamter myInParamter, DSStructon.clsMain.stConfigInf myConfigInf)
		{
			try
			{
				int n;
				switch (myInParamter.intType)
				{
					case 3:
						n = ExecuteSql("UPDATE DS_ConfigInf SET CheckCode = @p0", myConfigInf.strCheckCode ?? "");
						break;
					case 4:
						n = ExecuteSql("UPDATE DS_ConfigInf SET WebState = @p0, StateExplain = @p1, MobileWebState = @p2, MobileStateExplain = @p3",
							myConfigInf.intWebState, myConfigInf.strStateExplain ?? "", myConfigInf.intMobileWebState, myConfigInf.strMobileStateExplain ?? "");
						break;
					case 9:
						n = ExecuteSql("UPDATE DS_ConfigInf SET IsHtml = @p0, HtmlFolder = @p1", myConfigInf.IsHtml, myConfigInf.strHtmlFolder ?? "");
						break;
					default:
						return 1;
				}
				return n > 0 ? 0 : 1;
			}
			catch (Exception)
			{
				return 1;
			}
		}
		#endregion

		#region 会员
		//会员名与 MD5 密码是否正确
		public bool CheckUser(string strUserName, string strPassWord)
		{
			if (string.IsNullOrEmpty(strUserName) || string.IsNullOrEmpty(strPassWord)) return false;
			object o = GetScalar("SELECT COUNT(*) FROM DS_UserInf WHERE UserName = @p0 AND UPPER(PassWord) = @p1", strUserName, strPassWord.ToUpper());
			return Convert.ToInt32(o) > 0;
		}

		//intType=0:按会员名(strPar1);1:按会员ID(strPar2)。没有时 strUserName 为空串
		public DSStructon.clsMain.stUserInf GetUserInf(DSStructon.clsMain.stInParamter myInParamter)
		{
			DataTable myTable;
			if (myInParamter.intType == 1)
				myTable = GetTable("SELECT * FROM DS_UserInf WHERE UserID = @p0", ToInt(myInParamter.strPar2));
			else
				myTable = GetTable("SELECT * FROM DS_UserInf WHERE UserName = @p0", myInParamter.strPar1 ?? "");
			if (myTable.Rows.Count == 0) return ToStruct<DSStructon.clsMain.stUserInf>(myTable.NewRow());
			DSStructon.clsMain.stUserInf myUserInf = ToStruct<DSStructon.clsMain.stUserInf>(myTable.Rows[0]);
			DataTable myGrade = GetTable("SELECT * FROM DS_UserGrade WHERE GradeID = @p0", myUserInf.intGradeID);
			if (myGrade.Rows.Count > 0) myUserInf.myGradeInf = ToStruct<DSStructon.clsMain.stUserGrade>(myGrade.Rows[0]);
			return myUserInf;
		}

		//intType=2:下单后(积分、购物车、收货信息);3:会员资料(按ID);4:密码(按会员名 strPar1)
		//返回:0 成功,1 失败
		public int UpdateUserInf(DSStructon.clsMain.stInParamter myInParamter, DSStructon.clsMain.stUserInf u)
		{
			try
			{
				int n;
				switch (myInParamter.intType)
				{
					case 2:
						n = ExecuteSql("UPDATE DS_UserInf SET PointSum = @p0, ShoppingCar = @p1, InTrueName = @p2, InTrueName2 = @p3, InSex = @p4, InTel = @p5, "
							+ "InAddress = @p6, InEmail = @p7, InPostCode = @p8, InCity = @p9, InAreaOneID = @p10, InSendMode = @p11, InPayMode = @p12, "
							+ "InOtherRemark1 = @p13, InOtherRemark2 = @p14 WHERE UserID = @p15",
							u.intPointSum, u.strShoppingCar ?? "", u.strInTrueName ?? "", u.strInTrueName2 ?? "", u.intInSex,
							u.strInTel ?? "", u.strInAddress ?? "", u.strInEmail ?? "", u.strInPostCode ?? "", u.strInCity ?? "", u.intInAreaOneID,
							u.intInSendMode, u.intInPayMode, u.strInOtherRemark1 ?? "", u.strInOtherRemark2 ?? "", u.intUserID);
						break;
					case 3:
						n = ExecuteSql("UPDATE DS_UserInf SET Email = @p0, TrueName = @p1, TrueName2 = @p2, InTrueName2 = @p3, Sex = @p4, UserType = @p5, "
							+ "Tel = @p6, Handset = @p7, Address = @p8, PostCode = @p9, City = @p10, IDCard = @p11, SendMode = @p12, PayMode = @p13, "
							+ "IMNumber = @p14, IMTypeID = @p15, AreaOneID = @p16, AreaTwoID = @p17, AreaTwoOther = @p18, ExpressPrintName = @p19 WHERE UserID = @p20",
							u.strEmail ?? "", u.strTrueName ?? "", u.strTrueName2 ?? "", u.strInTrueName2 ?? "", u.intSex, u.intUserType,
							u.strTel ?? "", u.strHandset ?? "", u.strAddress ?? "", u.strPostCode ?? "", u.strCity ?? "", u.strIDCard ?? "",
							u.intSendMode, u.intPayMode, u.IMNumber ?? "", u.IMTypeID, u.AreaOneID, u.AreaTwoID, u.AreaTwoOther ?? "",
							u.ExpressPrintName ?? "", u.intUserID);
						break;
					case 4:
						n = ExecuteSql("UPDATE DS_UserInf SET PassWord = @p0 WHERE UserName = @p1", u.strPassWord ?? "",
							string.IsNullOrEmpty(myInParamter.strPar1) ? u.strUserName : myInParamter.strPar1);
						break;
					default:
						return 1;
				}
				return n > 0 ? 0 : 1;
			}
			catch (Exception)
			{
				return 1;
			}
		}

		private static int ToInt(string s)
		{
			int n;
			return int.TryParse((s ?? "").Trim(), out n) ? n : 0;
		}
		#endregion

		#region 格式与字符检查
		//1:yyyy-MM-dd HH:mm:ss;2:yyyyMMddHHmmssfff(17位编号);3:yyyy-MM-dd;4:yyyyMMddHHmmss;5:yyyyMMdd(上传目录);
		//9:未设定(最小值或1900年以前)时为"1",否则"0";16:HH:mm:ss;18:MM-dd
		public string FormatDateTime(DateTime dt, int intType)
		{
			switch (intType)
			{
				case 1: return dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
				case 2: return dt.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
				case 3: return dt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
				case 4: return dt.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
				case 5: return dt.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
				case 9: return dt.Year <= 1900 ? "1" : "0";
				case 16: return dt.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
				case 18: return dt.ToString("MM-dd", CultureInfo.InvariantCulture);
				default: return dt.ToString(CultureInfo.InvariantCulture);
			}
		}

		//intShowNumType=1:千位分隔(1,234.50);其它:不分隔(1234.50)
		public string FormatNumberToString(double dbNumber, int intDecimalpoint, int intShowNumType)
		{
			if (intDecimalpoint < 0) intDecimalpoint = 0;
			return dbNumber.ToString((intShowNumType == 1 ? "N" : "F") + intDecimalpoint, CultureInfo.InvariantCulture);
		}

		public bool CheckIsDateType(string strDate)
		{
			DateTime dt;
			return !string.IsNullOrEmpty(strDate) && DateTime.TryParse(strDate.Trim(), out dt);
		}

		//strItem 是否为逗号分隔串 strList 中的一项
		public bool CheckSplitStringArray(string strList, string strItem)
		{
			if (string.IsNullOrEmpty(strList) || strItem == null) return false;
			foreach (string s in strList.Split(','))
			{
				if (s.Trim() != "" && s.Trim() == strItem.Trim()) return true;
			}
			return false;
		}

		//不含非法字符时返回 true
		public bool StringCheck(string strText)
		{
			if (string.IsNullOrEmpty(strText)) return true;
			if (strText.Contains("--")) return false;
			return strText.IndexOfAny(new char[] { '\'', '"', '<', '>', ';', '%', '\\', '&' }) < 0;
		}

		//显示用文字:HTML 字符转为实体
		public string CharacterReplace(string strText)
		{
			if (strText == null) return "";
			return strText.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#39;");
		}

		//导入的文字:去掉引号、等号与首尾空白
		public string CharacterReplace2(string strText)
		{
			if (strText == null) return "";
			return strText.Replace("\"", "").Replace("'", "").Replace("=", "").Trim();
		}

		//目录名:只留字母、数字、下划线、减号与 "/"
		public string CharacterReplace4(string strText)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in strText ?? "")
			{
				if ((c < 128 && char.IsLetterOrDigit(c)) || c == '_' || c == '-' || c == '/') sb.Append(c);
			}
			return sb.ToString();
		}

		//去掉 SQL/HTML 注入字符
		public string CharacterReplace_Hacker(string strText)
		{
			if (strText == null) return "";
			while (strText.Contains("--")) strText = strText.Replace("--", "-");
			foreach (char c in new char[] { '\'', '"', ';', '<', '>' }) strText = strText.Replace(c.ToString(), "");
			return strText;
		}

		//访问者 IP(经代理时取 X-Forwarded-For 的第一个)
		public string getUserRealIp()
		{
			HttpContext myContext = HttpContext.Current;
			if (myContext == null) return "";
			string strIp = myContext.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
			if (!string.IsNullOrEmpty(strIp)) strIp = strIp.Split(',')[0].Trim();
			if (string.IsNullOrEmpty(strIp)) strIp = myContext.Request.UserHostAddress;
			return strIp ?? "";
		}
		#endregion
	}
}
