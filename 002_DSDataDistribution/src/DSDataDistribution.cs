using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.IO;

namespace DSDataDistribution
{
	public class DSDataDistribution : System.Web.Services.WebService
	{
        public DSDataDistribution()
		{
			InitializeComponent();

            String strPath;

            //取得线程下的应用程序物理路径
            String strAppPath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath;
            if (!strAppPath.EndsWith("\\"))
            {
                //在最后加"\\"
                strAppPath += "\\";
            }
            strPath = strAppPath + System.Configuration.ConfigurationSettings.AppSettings["AccessFile"];
            mclsMain.Connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPath;
            mConfigInf = mclsMain.getConfigInf();
		}

        private DSLibrary.clsMain mclsMain = new DSLibrary.clsMain();
        protected DSStructon.clsMain.stConfigInf mConfigInf;

		#region 组件设计器生成的代码
		//Web 服务设计器所必需的
		private IContainer components = null;
				
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#endregion

		[WebMethod]
        //用户名密码检测
        public bool CheckDownUser(string strUser, string strKey, string strDomain)
        {
            DSStructon.clsMain.stDataDownUser myDataDownUser;
            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();
            bool blTime1 = true;
            bool blTime2 = false;

            string strSourchKey = mclsMain.getDataDistributionKey(strUser);

            if (strSourchKey != strKey)
            {
                return false;
            }

            myStInParamter.intType = 1;
            myStInParamter.strPar1 = strUser;

            myDataDownUser = mclsMain.getOneDataDownUserInf(myStInParamter);

            if (myDataDownUser.UserID == 0)
            {
                return false;
            }

            //第一个时间段数据处理
            if (mclsMain.FormatDateTime(myDataDownUser.DownStartTime1, 9) != "1" && mclsMain.FormatDateTime(myDataDownUser.DownEndTime1, 9) != "1")
            {
                blTime1 = false;
                DateTime myStartTime1 = Convert.ToDateTime(mclsMain.FormatDateTime(DateTime.Now, 3) + " " + mclsMain.FormatDateTime(myDataDownUser.DownStartTime1, 16));
                DateTime myEndTime1 = Convert.ToDateTime(mclsMain.FormatDateTime(DateTime.Now, 3) + " " + mclsMain.FormatDateTime(myDataDownUser.DownEndTime1, 16));
                if (DateTime.Compare(DateTime.Now, myStartTime1) > 0 && DateTime.Compare(myEndTime1, DateTime.Now) > 0)
                {
                    blTime1 = true;
                }
            }
            
            if (!blTime1)
            {
                //如果第1个时间段不合法，则检测第2个时间段
                //第二个时间段数据处理
                if (mclsMain.FormatDateTime(myDataDownUser.DownStartTime2, 9) != "1" && mclsMain.FormatDateTime(myDataDownUser.DownEndTime2, 9) != "1")
                {
                    blTime2 = false;
                    DateTime myStartTime2 = Convert.ToDateTime(mclsMain.FormatDateTime(DateTime.Now, 3) + " " + mclsMain.FormatDateTime(myDataDownUser.DownStartTime2, 16));
                    DateTime myEndTime2 = Convert.ToDateTime(mclsMain.FormatDateTime(DateTime.Now, 3) + " " + mclsMain.FormatDateTime(myDataDownUser.DownEndTime2, 16));
                    if (DateTime.Compare(DateTime.Now, myStartTime2) > 0 && DateTime.Compare(myEndTime2, DateTime.Now) > 0)
                    {
                        blTime2 = true;
                    }
                }
            }

            if (!blTime1 && !blTime2)
            {
                //如果两段时间都不下载
                return false;
            }

            if (myDataDownUser.DomainName != null && myDataDownUser.DomainName != "")
            {
                //给定了域名限制
                if (mclsMain.CheckSplitStringArray(myDataDownUser.DomainName, strDomain))
                {
                    return true;
                }
                else
                {
                    //域名检测不合法
                    return false;
                }
            
            }

            return true;
        }


        //获取一段时期内的商品列表(支持分页)，可以通过传入intPageSize参数每页返回的记录数、intCurPageNum代表返回第几页的记录
        [WebMethod]
        public DataSet getDownProductList(string strUser, string strKey, string strDomain, string strAddTime, string strEndTime, int intCurPageNum, int intPageSize)
        {
            DataTable dt = new DataTable();
            DataSet myDS = new DataSet();
            DataRow dr;
            int i;

            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();

            if (!CheckDownUser(strUser, strKey, strDomain))
            {
                return myDS;
            }

            myStInParamter.intType = 23;
            myStInParamter.strPar1 = "-1";
            myStInParamter.intNum1 = -1;
            myStInParamter.strPar2 = strAddTime;
            myStInParamter.strPar3 = strEndTime;

            DSStructon.clsMain.stProductInf[] myProductArr = mclsMain.getAllProductInf(myStInParamter);
            if (myProductArr != null) myProductArr = ProudctCheckPurview(myProductArr, strUser);

            if (myProductArr == null)
            {
                return myDS;
            }

            dt.Columns.Add("ProductID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ProductName", System.Type.GetType("System.String"));
            dt.Columns.Add("ProductClass", System.Type.GetType("System.String"));
            dt.Columns.Add("ProductBrand", System.Type.GetType("System.String"));

            dt.Columns.Add("AddTime", System.Type.GetType("System.String"));
            dt.Columns.Add("ProductNumber", System.Type.GetType("System.String"));
            dt.Columns.Add("BigPic", System.Type.GetType("System.String"));
            dt.Columns.Add("BrandID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Brief", System.Type.GetType("System.String"));
            dt.Columns.Add("ClassID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ClassName", System.Type.GetType("System.String"));
            dt.Columns.Add("EndTime", System.Type.GetType("System.String"));
            dt.Columns.Add("Explain", System.Type.GetType("System.String"));
            dt.Columns.Add("flMarketPrice", System.Type.GetType("System.Single"));
            dt.Columns.Add("FloatID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("flPrice", System.Type.GetType("System.Single"));
            dt.Columns.Add("flPrice1", System.Type.GetType("System.Single"));
            dt.Columns.Add("flPrice2", System.Type.GetType("System.Single"));
            dt.Columns.Add("flPrice3", System.Type.GetType("System.Single"));
            dt.Columns.Add("flPrice4", System.Type.GetType("System.Single"));
            dt.Columns.Add("flPrice5", System.Type.GetType("System.Single"));
            dt.Columns.Add("flPrice6", System.Type.GetType("System.Single"));
            dt.Columns.Add("flPrice7", System.Type.GetType("System.Single"));
            dt.Columns.Add("flPrice8", System.Type.GetType("System.Single"));
            dt.Columns.Add("flPrice9", System.Type.GetType("System.Single"));
            dt.Columns.Add("flPrice10", System.Type.GetType("System.Single"));
            dt.Columns.Add("flTempPrice", System.Type.GetType("System.Single"));
            dt.Columns.Add("flVIPPrice", System.Type.GetType("System.Single"));
            dt.Columns.Add("flWeight", System.Type.GetType("System.Single"));
            dt.Columns.Add("GDSProudctNum", System.Type.GetType("System.String"));
            dt.Columns.Add("intAmount", System.Type.GetType("System.Int32"));
            dt.Columns.Add("intMinOrderAmout", System.Type.GetType("System.Int32"));
            dt.Columns.Add("intStockAlarmNum", System.Type.GetType("System.Int32"));
            dt.Columns.Add("intStockAlarmType", System.Type.GetType("System.Int32"));
            dt.Columns.Add("IsBold", System.Type.GetType("System.Int32"));
            dt.Columns.Add("IsCommend", System.Type.GetType("System.Boolean"));
            dt.Columns.Add("IsFirstPage", System.Type.GetType("System.Boolean"));
            dt.Columns.Add("IsShow", System.Type.GetType("System.Boolean"));
            dt.Columns.Add("IsSpecial", System.Type.GetType("System.Boolean"));
            dt.Columns.Add("PresentPoint", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ProviderID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SmallPic", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute01", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute02", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute03", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute04", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute05", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute06", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute07", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute08", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute09", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute10", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute11", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute12", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute13", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute14", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute15", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute16", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute17", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute18", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute19", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute20", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute21", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute22", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute23", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute24", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute25", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute26", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute27", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute28", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute29", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute30", System.Type.GetType("System.String"));
            dt.Columns.Add("strBrand", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute01", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute02", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute03", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute04", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute05", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute01", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute02", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute03", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute04", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute05", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute06", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute07", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute08", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute09", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute10", System.Type.GetType("System.String"));
            dt.Columns.Add("strUnit", System.Type.GetType("System.String"));
            dt.Columns.Add("TitleColor", System.Type.GetType("System.String"));
            dt.Columns.Add("UnitID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("GDSClassNum", System.Type.GetType("System.String"));
            dt.Columns.Add("GDSBrandNum", System.Type.GetType("System.String"));
            dt.Columns.Add("DepotName", System.Type.GetType("System.String"));
            dt.Columns.Add("TBCid", System.Type.GetType("System.String"));
            dt.Columns.Add("TBProps", System.Type.GetType("System.String"));
            dt.Columns.Add("TBID", System.Type.GetType("System.String"));
            dt.Columns.Add("TBSaleProps", System.Type.GetType("System.String"));
            dt.Columns.Add("MorePicInf", System.Type.GetType("System.String"));

            int intCurPage;
            bool blAdd = true; ;
            for (i = 0; i < myProductArr.Length; i++)
            {
                try
                {
                    if (intPageSize == 0)
                    {
                        blAdd = true;
                    }
                    else
                    {
                        intCurPage = Convert.ToInt32(i / intPageSize);
                        if (intCurPage == intCurPageNum)
                        {
                            blAdd = true;
                        }
                        else
                        {
                            blAdd = false;
                        }
                    }
                }
                catch
                {
                    blAdd = true;
                }

                dr = dt.NewRow();
                if (blAdd)
                {
                    dr[0] = myProductArr[i].ProductID;
                    dr[1] = myProductArr[i].ProductName;
                    dr[2] = getClassName(myProductArr[i].ClassID);
                    if (myProductArr[i].BrandID > 0)
                    {
                        dr[3] = GetBrandName(myProductArr[i].BrandID);
                    }
                    else
                    {
                        dr[3] = myProductArr[i].strBrand;
                    }

                    dr[4] = myProductArr[i].AddTime;
                    dr[5] = myProductArr[i].ProductNumber;
                    dr[6] = myProductArr[i].BigPic;
                    dr[7] = myProductArr[i].BrandID;
                    dr[8] = myProductArr[i].Brief;
                    dr[9] = myProductArr[i].ClassID;
                    dr[10] = myProductArr[i].ClassName;
                    dr[11] = myProductArr[i].EndTime;
                    dr[12] = myProductArr[i].Explain;
                    dr[13] = myProductArr[i].flMarketPrice;
                    dr[14] = myProductArr[i].FloatID;
                    dr[15] = myProductArr[i].flPrice;
                    dr[16] = myProductArr[i].flPrice1;
                    dr[17] = myProductArr[i].flPrice2;
                    dr[18] = myProductArr[i].flPrice3;
                    dr[19] = myProductArr[i].flPrice4;
                    dr[20] = myProductArr[i].flPrice5;
                    dr[21] = myProductArr[i].flPrice6;
                    dr[22] = myProductArr[i].flPrice7;
                    dr[23] = myProductArr[i].flPrice8;
                    dr[24] = myProductArr[i].flPrice9;
                    dr[25] = myProductArr[i].flPrice10;
                    dr[26] = myProductArr[i].flTempPrice;
                    dr[27] = myProductArr[i].flVIPPrice;
                    dr[28] = myProductArr[i].flWeight;
                    dr[29] = myProductArr[i].GDSProudctNum;
                    dr[30] = myProductArr[i].intAmount;
                    dr[31] = myProductArr[i].intMinOrderAmout;
                    dr[32] = myProductArr[i].intStockAlarmNum;
                    dr[33] = myProductArr[i].intStockAlarmType;
                    dr[34] = myProductArr[i].IsBold;
                    dr[35] = myProductArr[i].IsCommend;
                    dr[36] = myProductArr[i].IsFirstPage;
                    dr[37] = false;
                    dr[38] = myProductArr[i].IsSpecial;
                    dr[39] = myProductArr[i].PresentPoint;
                    dr[40] = myProductArr[i].ProviderID;
                    dr[41] = myProductArr[i].SmallPic;
                    dr[42] = myProductArr[i].strAttribute01;
                    dr[43] = myProductArr[i].strAttribute02;
                    dr[44] = myProductArr[i].strAttribute03;
                    dr[45] = myProductArr[i].strAttribute04;
                    dr[46] = myProductArr[i].strAttribute05;
                    dr[47] = myProductArr[i].strAttribute06;
                    dr[48] = myProductArr[i].strAttribute07;
                    dr[49] = myProductArr[i].strAttribute08;
                    dr[50] = myProductArr[i].strAttribute09;
                    dr[51] = myProductArr[i].strAttribute10;
                    dr[52] = myProductArr[i].strAttribute11;
                    dr[53] = myProductArr[i].strAttribute12;
                    dr[54] = myProductArr[i].strAttribute13;
                    dr[55] = myProductArr[i].strAttribute14;
                    dr[56] = myProductArr[i].strAttribute15;
                    dr[57] = myProductArr[i].strAttribute16;
                    dr[58] = myProductArr[i].strAttribute17;
                    dr[59] = myProductArr[i].strAttribute18;
                    dr[60] = myProductArr[i].strAttribute19;
                    dr[61] = myProductArr[i].strAttribute20;
                    dr[62] = myProductArr[i].strAttribute21;
                    dr[63] = myProductArr[i].strAttribute22;
                    dr[64] = myProductArr[i].strAttribute23;
                    dr[65] = myProductArr[i].strAttribute24;
                    dr[66] = myProductArr[i].strAttribute25;
                    dr[67] = myProductArr[i].strAttribute26;
                    dr[68] = myProductArr[i].strAttribute27;
                    dr[69] = myProductArr[i].strAttribute28;
                    dr[70] = myProductArr[i].strAttribute29;
                    dr[71] = myProductArr[i].strAttribute30;
                    dr[72] = myProductArr[i].strBrand;
                    dr[73] = myProductArr[i].strImageAttribute01;
                    dr[74] = myProductArr[i].strImageAttribute02;
                    dr[75] = myProductArr[i].strImageAttribute03;
                    dr[76] = myProductArr[i].strImageAttribute04;
                    dr[77] = myProductArr[i].strImageAttribute05;
                    dr[78] = myProductArr[i].strMultiAttribute01;
                    dr[79] = myProductArr[i].strMultiAttribute02;
                    dr[80] = myProductArr[i].strMultiAttribute03;
                    dr[81] = myProductArr[i].strMultiAttribute04;
                    dr[82] = myProductArr[i].strMultiAttribute05;
                    dr[83] = myProductArr[i].strMultiAttribute06;
                    dr[84] = myProductArr[i].strMultiAttribute07;
                    dr[85] = myProductArr[i].strMultiAttribute08;
                    dr[86] = myProductArr[i].strMultiAttribute09;
                    dr[87] = myProductArr[i].strMultiAttribute10;
                    dr[88] = myProductArr[i].strUnit;
                    dr[89] = myProductArr[i].TitleColor;
                    dr[90] = myProductArr[i].UnitID;
                    dr[91] = getClass_GDSClassNum(myProductArr[i].ClassID);
                    dr[92] = GetBrand_GDSBrandNum(myProductArr[i].BrandID);
                    dr[93] = this.getDepotName(myProductArr[i].DepotID);
                    dr[94] = myProductArr[i].TBCid;
                    dr[95] = myProductArr[i].TBProps;
                    dr[96] = myProductArr[i].TBID;
                    dr[97] = myProductArr[i].TBSaleProps;
                    dr[98] = getMoreImgInf(myProductArr[i].ProductID);
                    dt.Rows.Add(dr);
                }
            }
            myDS.Tables.Add(dt);
            return myDS;
        }

        //获取一个商品记录
        [WebMethod]
        public DataSet getProductInf(string strUser, string strKey, string strDomain, int intID)
        {
            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stProductInf myProductInf = new DSStructon.clsMain.stProductInf();
            DSStructon.clsMain.stDataDownUser myDataDownUser;
            DataTable dt = new DataTable();
            DataSet myDS = new DataSet();
            
            if (!CheckDownUser(strUser, strKey, strDomain))
            {
                return myDS;
            }

            myStInParamter.intType = 1;
            myStInParamter.strPar1 = mclsMain.CharacterReplace_Hacker(strUser);

            myDataDownUser = mclsMain.getOneDataDownUserInf(myStInParamter);

            myProductInf = mclsMain.getProductInf(intID);

            if (myDataDownUser.DownBrand != "0" || myDataDownUser.DownClass != "0")
            {
                if ((myDataDownUser.DownBrand != "0" && !mclsMain.CheckSplitStringArray(myDataDownUser.DownBrand, myProductInf.BrandID.ToString()))
                    || (myDataDownUser.DownClass != "0" && !mclsMain.CheckSplitStringArray(myDataDownUser.DownClass, myProductInf.ClassID.ToString())))
                {
                    return myDS;
                }
            }

            dt.Columns.Add("ProductID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ProductName", System.Type.GetType("System.String"));
            dt.Columns.Add("AddTime", System.Type.GetType("System.DateTime"));

            DataRow dr = dt.NewRow();
            dr[0] = myProductInf.ProductID;
            dr[1] = myProductInf.ProductName;
            dr[2] = myProductInf.AddTime;

            dt.Rows.Add(dr);

            myDS.Tables.Add(dt);
            return myDS;        
        }

        //按照ID取得品牌名
        private string GetBrandName(int BrandID)
        {
            int i;
            DSStructon.clsMain.stBrandInf[] myBrandInfArr;

            if (Application["BrandInf"] != null)
            {
                myBrandInfArr = (DSStructon.clsMain.stBrandInf[])Application["BrandInf"];
            }
            else
            {
                myBrandInfArr = mclsMain.getAllBrandInf(new DSStructon.clsMain.stInParamter());
                Application["BrandInf"] = myBrandInfArr;
            }

            for (i = 0; i < myBrandInfArr.Length; i++)
            {
                if (myBrandInfArr[i].BrandID == BrandID)
                {
                    return myBrandInfArr[i].BrandName; 
                }
            }
            return "";
        }

        //按照ID取得品牌GDS编号
        private string GetBrand_GDSBrandNum(int BrandID)
        {
            int i;
            DSStructon.clsMain.stBrandInf[] myBrandInfArr;

            if (Application["BrandInf"] != null)
            {
                myBrandInfArr = (DSStructon.clsMain.stBrandInf[])Application["BrandInf"];
            }
            else
            {
                myBrandInfArr = mclsMain.getAllBrandInf(new DSStructon.clsMain.stInParamter());
                Application["BrandInf"] = myBrandInfArr;
            }

            for (i = 0; i < myBrandInfArr.Length; i++)
            {
                if (myBrandInfArr[i].BrandID == BrandID)
                {
                    return myBrandInfArr[i].GDSBrandNum;
                }
            }
            return "";
        }

        //按照ID取得分类名称
        private string getClassName(int intID)
        {
            int i;
            string strInf = "";
            DSStructon.clsMain.stClassInf[] myClassInfArr;

            if (Application["ClassInf"] == null)
            {
                DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();
                myStInParamter.intType = 6;
                myClassInfArr = mclsMain.getAllClassInf(myStInParamter);
                Application["ClassInf"] = myClassInfArr;
            }
            else
            {
                myClassInfArr = (DSStructon.clsMain.stClassInf[])Application["ClassInf"];
            }

            for (i = 0; i < myClassInfArr.Length; i++)
            {
                if (myClassInfArr[i].ClassID == intID)
                {
                    return myClassInfArr[i].ClassName;
                }
            }
            return strInf;
        }

        //按照ID取得分类的GDS编号
        private string getClass_GDSClassNum(int intID)
        {
            int i;
            string strInf = "";
            DSStructon.clsMain.stClassInf[] myClassInfArr;

            if (Application["ClassInf"] == null)
            {
                DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();
                myStInParamter.intType = 6;
                myClassInfArr = mclsMain.getAllClassInf(myStInParamter);
                Application["ClassInf"] = myClassInfArr;
            }
            else
            {
                myClassInfArr = (DSStructon.clsMain.stClassInf[])Application["ClassInf"];
            }

            for (i = 0; i < myClassInfArr.Length; i++)
            {
                if (myClassInfArr[i].ClassID == intID)
                {
                    return myClassInfArr[i].GDSClassNum;
                }
            }
            return strInf;
        }

        //获取仓库名
        private string getDepotName(int intID)
        {
            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stDepotInf[] myArr;

            if (Application["AllDepotInf"]!=null)
            {
                myArr = (DSStructon.clsMain.stDepotInf[])Application["AllDepotInf"];
            }
            else
            {
                myStInParamter.intType = 0;
                myArr = mclsMain.getAllDepotInf(myStInParamter);
                Application["AllDepotInf"] = myArr;
            }

            if (myArr == null)
            {
                return "";
            }

            for (int i = 0; i < myArr.Length; i++)
            {
                if (myArr[i].DepotID == intID)
                {
                    return myArr[i].DepotName;
                }
            }
            return "";

        }

        //获取品牌列表
        [WebMethod]
        public DataSet getDownBrandList(string strUser, string strKey, string strDomain)
        {
            DataTable dt = new DataTable();
            DataSet myDS = new DataSet();
            DataRow dr;
            int i;
            DSStructon.clsMain.stDataDownUser myDataDownUser;
            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();

            if (!CheckDownUser(strUser, strKey, strDomain))
            {
                return myDS;
            }

            myStInParamter.intType = 1;
            myStInParamter.strPar1 = mclsMain.CharacterReplace_Hacker(strUser);

            myDataDownUser = mclsMain.getOneDataDownUserInf(myStInParamter);

            DSStructon.clsMain.stBrandInf[] myBrandInfnfArr;
            
            if (Application["BrandInf"] != null)
            {
                myBrandInfnfArr = (DSStructon.clsMain.stBrandInf[])Application["BrandInf"];
            }
            else
            {
                myBrandInfnfArr = mclsMain.getAllBrandInf(myStInParamter);
                Application["BrandInf"] = myBrandInfnfArr;
            }


            if (myBrandInfnfArr == null)
            {
                return myDS;
            }

            dt.Columns.Add("BrandID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("BrandName", System.Type.GetType("System.String"));
            dt.Columns.Add("BrandName2", System.Type.GetType("System.String"));
            dt.Columns.Add("intHeight", System.Type.GetType("System.Int32"));
            dt.Columns.Add("intOrder", System.Type.GetType("System.Int32"));
            dt.Columns.Add("IsBold", System.Type.GetType("System.Int32"));
            dt.Columns.Add("LogoImage", System.Type.GetType("System.String"));
            dt.Columns.Add("LogoUrl", System.Type.GetType("System.String"));
            dt.Columns.Add("Remark", System.Type.GetType("System.String"));
            dt.Columns.Add("TitleColor", System.Type.GetType("System.String"));
            dt.Columns.Add("GDSBrandNum", System.Type.GetType("System.String"));
            dt.Columns.Add("intWidth", System.Type.GetType("System.Int32"));


            for (i = 0; i < myBrandInfnfArr.Length; i++)
            {
                if (myBrandInfnfArr[i].IsShow == 1)
                {
                    if (myDataDownUser.DownBrand == "0" || mclsMain.CheckSplitStringArray(myDataDownUser.DownBrand, myBrandInfnfArr[i].BrandID.ToString()))
                    {
                        dr = dt.NewRow();
                        dr[0] = myBrandInfnfArr[i].BrandID;
                        dr[1] = myBrandInfnfArr[i].BrandName;
                        dr[2] = myBrandInfnfArr[i].BrandName2;
                        dr[3] = myBrandInfnfArr[i].intHeight;
                        dr[4] = myBrandInfnfArr[i].intOrder;
                        dr[5] = myBrandInfnfArr[i].IsBold;
                        dr[6] = myBrandInfnfArr[i].LogoImage;
                        dr[7] = myBrandInfnfArr[i].LogoUrl;
                        dr[8] = myBrandInfnfArr[i].Remark;
                        dr[9] = myBrandInfnfArr[i].TitleColor;
                        dr[10] = myBrandInfnfArr[i].GDSBrandNum;
                        dr[11] = myBrandInfnfArr[i].intWidth;
                        dt.Rows.Add(dr);
                    }
                }
            }
            myDS.Tables.Add(dt);
            return myDS;
        }


        //获取分类列表
        [WebMethod]
        public DataSet getDownClassList(string strUser, string strKey, string strDomain)
        {
            DataTable dt = new DataTable();
            DataSet myDS = new DataSet();
            DataRow dr;
            int i, intLength, j;
            string strClassName = "";
            DSStructon.clsMain.stDataDownUser myDataDownUser;
            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();

            if (!CheckDownUser(strUser, strKey, strDomain))
            {
                return myDS;
            }

            myStInParamter.intType = 1;
            myStInParamter.strPar1 = mclsMain.CharacterReplace_Hacker(strUser);

            myDataDownUser = mclsMain.getOneDataDownUserInf(myStInParamter);

            myStInParamter.intType = 9;
            DSStructon.clsMain.stClassInf[] myClassInfArr = mclsMain.getAllClassInf(myStInParamter);
            Application["ClassInf"] = myClassInfArr;

            if (myClassInfArr == null)
            {
                return myDS;
            }

            dt.Columns.Add("ClassID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ClassImage", System.Type.GetType("System.String"));
            dt.Columns.Add("ClassLevel", System.Type.GetType("System.String"));
            dt.Columns.Add("ClassName", System.Type.GetType("System.String"));
            dt.Columns.Add("FatherID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("IsBold", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Order", System.Type.GetType("System.Int32"));
            dt.Columns.Add("strAttribute01", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute01_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute02", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute02_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute03", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute03_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute04", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute04_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute05", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute05_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute06", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute06_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute07", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute07_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute08", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute08_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute09", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute09_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute10", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute10_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute11", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute11_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute12", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute12_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute13", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute13_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute14", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute14_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute15", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute15_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute16", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute16_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute17", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute17_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute18", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute18_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute19", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute19_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute20", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute20_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute21", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute21_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute22", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute22_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute23", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute23_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute24", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute24_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute25", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute25_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute26", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute26_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute27", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute27_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute28", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute28_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute29", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute29_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute30", System.Type.GetType("System.String"));
            dt.Columns.Add("strAttribute30_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strDescription", System.Type.GetType("System.String"));
            dt.Columns.Add("strFittingsAttribute01", System.Type.GetType("System.String"));
            dt.Columns.Add("strFittingsAttribute02", System.Type.GetType("System.String"));
            dt.Columns.Add("strFittingsAttribute03", System.Type.GetType("System.String"));
            dt.Columns.Add("strFittingsAttribute04", System.Type.GetType("System.String"));
            dt.Columns.Add("strFittingsAttribute05", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute01", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute01_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute02", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute02_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute03", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute03_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute04", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute04_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute05", System.Type.GetType("System.String"));
            dt.Columns.Add("strImageAttribute05_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strIntensifyAttribute01", System.Type.GetType("System.String"));
            dt.Columns.Add("strIntensifyAttribute02", System.Type.GetType("System.String"));
            dt.Columns.Add("strIntensifyAttribute03", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute01", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute01_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute02", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute02_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute03", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute03_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute04", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute04_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute05", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute05_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute06", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute06_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute07", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute07_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute08", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute08_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute09", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute09_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute10", System.Type.GetType("System.String"));
            dt.Columns.Add("strMultiAttribute10_Default", System.Type.GetType("System.String"));
            dt.Columns.Add("TitleColor", System.Type.GetType("System.String"));
            dt.Columns.Add("GDSClassNum", System.Type.GetType("System.String"));
            dt.Columns.Add("FatherGDSClassNum", System.Type.GetType("System.String"));
            dt.Columns.Add("FatherClassName", System.Type.GetType("System.String"));
            dt.Columns.Add("ClassName2", System.Type.GetType("System.String"));

            for (i = 0; i < myClassInfArr.Length; i++)
            {
                if (myClassInfArr[i].IsShow)
                {
                    if (myDataDownUser.DownClass == "0" || mclsMain.CheckSplitStringArray(myDataDownUser.DownClass, myClassInfArr[i].ClassID.ToString()))
                    {
                        dr = dt.NewRow();
                        dr[0] = myClassInfArr[i].ClassID;
                        dr[1] = myClassInfArr[i].ClassImage;
                        dr[2] = myClassInfArr[i].ClassLevel;
                        dr[3] = myClassInfArr[i].ClassName;
                        dr[4] = myClassInfArr[i].FatherID;
                        dr[5] = myClassInfArr[i].IsBold;
                        dr[6] = myClassInfArr[i].Order;
                        dr[7] = myClassInfArr[i].strAttribute01;
                        dr[8] = myClassInfArr[i].strAttribute01_Default;
                        dr[9] = myClassInfArr[i].strAttribute02;
                        dr[10] = myClassInfArr[i].strAttribute02_Default;
                        dr[11] = myClassInfArr[i].strAttribute03;
                        dr[12] = myClassInfArr[i].strAttribute03_Default;
                        dr[13] = myClassInfArr[i].strAttribute04;
                        dr[14] = myClassInfArr[i].strAttribute04_Default;
                        dr[15] = myClassInfArr[i].strAttribute05;
                        dr[16] = myClassInfArr[i].strAttribute05_Default;
                        dr[17] = myClassInfArr[i].strAttribute06;
                        dr[18] = myClassInfArr[i].strAttribute06_Default;
                        dr[19] = myClassInfArr[i].strAttribute07;
                        dr[20] = myClassInfArr[i].strAttribute07_Default;
                        dr[21] = myClassInfArr[i].strAttribute08;
                        dr[22] = myClassInfArr[i].strAttribute08_Default;
                        dr[23] = myClassInfArr[i].strAttribute09;
                        dr[24] = myClassInfArr[i].strAttribute09_Default;
                        dr[25] = myClassInfArr[i].strAttribute10;
                        dr[26] = myClassInfArr[i].strAttribute10_Default;
                        dr[27] = myClassInfArr[i].strAttribute11;
                        dr[28] = myClassInfArr[i].strAttribute11_Default;
                        dr[29] = myClassInfArr[i].strAttribute12;
                        dr[30] = myClassInfArr[i].strAttribute12_Default;
                        dr[31] = myClassInfArr[i].strAttribute13;
                        dr[32] = myClassInfArr[i].strAttribute13_Default;
                        dr[33] = myClassInfArr[i].strAttribute14;
                        dr[34] = myClassInfArr[i].strAttribute14_Default;
                        dr[35] = myClassInfArr[i].strAttribute15;
                        dr[36] = myClassInfArr[i].strAttribute15_Default;
                        dr[37] = myClassInfArr[i].strAttribute16;
                        dr[38] = myClassInfArr[i].strAttribute16_Default;
                        dr[39] = myClassInfArr[i].strAttribute17;
                        dr[40] = myClassInfArr[i].strAttribute17_Default;
                        dr[41] = myClassInfArr[i].strAttribute18;
                        dr[42] = myClassInfArr[i].strAttribute18_Default;
                        dr[43] = myClassInfArr[i].strAttribute19;
                        dr[44] = myClassInfArr[i].strAttribute19_Default;
                        dr[45] = myClassInfArr[i].strAttribute20;
                        dr[46] = myClassInfArr[i].strAttribute20_Default;
                        dr[47] = myClassInfArr[i].strAttribute21;
                        dr[48] = myClassInfArr[i].strAttribute21_Default;
                        dr[49] = myClassInfArr[i].strAttribute22;
                        dr[50] = myClassInfArr[i].strAttribute22_Default;
                        dr[51] = myClassInfArr[i].strAttribute23;
                        dr[52] = myClassInfArr[i].strAttribute23_Default;
                        dr[53] = myClassInfArr[i].strAttribute24;
                        dr[54] = myClassInfArr[i].strAttribute24_Default;
                        dr[55] = myClassInfArr[i].strAttribute25;
                        dr[56] = myClassInfArr[i].strAttribute25_Default;
                        dr[57] = myClassInfArr[i].strAttribute26;
                        dr[58] = myClassInfArr[i].strAttribute26_Default;
                        dr[59] = myClassInfArr[i].strAttribute27;
                        dr[60] = myClassInfArr[i].strAttribute27_Default;
                        dr[61] = myClassInfArr[i].strAttribute28;
                        dr[62] = myClassInfArr[i].strAttribute28_Default;
                        dr[63] = myClassInfArr[i].strAttribute29;
                        dr[64] = myClassInfArr[i].strAttribute29_Default;
                        dr[65] = myClassInfArr[i].strAttribute30;
                        dr[66] = myClassInfArr[i].strAttribute30_Default;
                        dr[67] = myClassInfArr[i].strDescription;
                        dr[68] = myClassInfArr[i].strFittingsAttribute01;
                        dr[69] = myClassInfArr[i].strFittingsAttribute02;
                        dr[70] = myClassInfArr[i].strFittingsAttribute03;
                        dr[71] = myClassInfArr[i].strFittingsAttribute04;
                        dr[72] = myClassInfArr[i].strFittingsAttribute05;
                        dr[73] = myClassInfArr[i].strImageAttribute01;
                        dr[74] = myClassInfArr[i].strImageAttribute01_Default;
                        dr[75] = myClassInfArr[i].strImageAttribute02;
                        dr[76] = myClassInfArr[i].strImageAttribute02_Default;
                        dr[77] = myClassInfArr[i].strImageAttribute03;
                        dr[78] = myClassInfArr[i].strImageAttribute03_Default;
                        dr[79] = myClassInfArr[i].strImageAttribute04;
                        dr[80] = myClassInfArr[i].strImageAttribute04_Default;
                        dr[81] = myClassInfArr[i].strImageAttribute05;
                        dr[82] = myClassInfArr[i].strImageAttribute05_Default;
                        dr[83] = myClassInfArr[i].strIntensifyAttribute01;
                        dr[84] = myClassInfArr[i].strIntensifyAttribute02;
                        dr[85] = myClassInfArr[i].strIntensifyAttribute03;
                        dr[86] = myClassInfArr[i].strMultiAttribute01;
                        dr[87] = myClassInfArr[i].strMultiAttribute01_Default;
                        dr[88] = myClassInfArr[i].strMultiAttribute02;
                        dr[89] = myClassInfArr[i].strMultiAttribute02_Default;
                        dr[90] = myClassInfArr[i].strMultiAttribute03;
                        dr[91] = myClassInfArr[i].strMultiAttribute03_Default;
                        dr[92] = myClassInfArr[i].strMultiAttribute04;
                        dr[93] = myClassInfArr[i].strMultiAttribute04_Default;
                        dr[94] = myClassInfArr[i].strMultiAttribute05;
                        dr[95] = myClassInfArr[i].strMultiAttribute05_Default;
                        dr[96] = myClassInfArr[i].strMultiAttribute06;
                        dr[97] = myClassInfArr[i].strMultiAttribute06_Default;
                        dr[98] = myClassInfArr[i].strMultiAttribute07;
                        dr[99] = myClassInfArr[i].strMultiAttribute07_Default;
                        dr[100] = myClassInfArr[i].strMultiAttribute08;
                        dr[101] = myClassInfArr[i].strMultiAttribute08_Default;
                        dr[102] = myClassInfArr[i].strMultiAttribute09;
                        dr[103] = myClassInfArr[i].strMultiAttribute09_Default;
                        dr[104] = myClassInfArr[i].strMultiAttribute10;
                        dr[105] = myClassInfArr[i].strMultiAttribute10_Default;
                        dr[106] = myClassInfArr[i].TitleColor;
                        dr[107] = myClassInfArr[i].GDSClassNum;
                        dr[108] = getClass_GDSClassNum(myClassInfArr[i].FatherID);
                        dr[109] = getClassName(myClassInfArr[i].FatherID);
                        intLength = myClassInfArr[i].ClassLevel.Length / 4;
                        strClassName = "";

                        for (j = 1; j < intLength; j++)
                        {
                            strClassName += "--";
                        }
                        dr[110] = strClassName + myClassInfArr[i].ClassName;

                        dt.Rows.Add(dr);
                    }
                }
            }
            myDS.Tables.Add(dt);
            return myDS;
        }

        #region 产品列表数据过滤

        //根据用户权限，将本次可显示的商品保存到新的数组中
        private DSStructon.clsMain.stProductInf[] ProudctCheckPurview(DSStructon.clsMain.stProductInf[] myProductArr, string strUser)
        {
            int i, j, intCounter;
            string strBrand = "";
            string strClass = "";
            DSStructon.clsMain.stDataDownUser myDataDownUser;
            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();

            myStInParamter.intType = 1;
            myStInParamter.strPar1 = mclsMain.CharacterReplace_Hacker(strUser);
            myDataDownUser = mclsMain.getOneDataDownUserInf(myStInParamter);

            strBrand = myDataDownUser.DownBrand;
            strClass = myDataDownUser.DownClass;

            if (strBrand == "" && strClass == "")
            {
                //如果两个全为空，则返回NULL
                return null;
            }

            if (strBrand == "0" && strClass == "0")
            {
                for (i = 0; i < myProductArr.Length; i++)
                {
                    if (myDataDownUser.DownMarketPrice == 0)
                    {
                        myProductArr[i].flMarketPrice = 0F;
                    }
                    if (myDataDownUser.DownMemberPrice == 0)
                    {
                        myProductArr[i].flPrice = 0F;
                    }
                    if (myDataDownUser.DownVIPPrice == 0)
                    {
                        myProductArr[i].flVIPPrice = 0F;
                    }

                    myProductArr[i].flPrice1 = 0F;
                    myProductArr[i].flPrice2 = 0F;
                    myProductArr[i].flPrice3 = 0F;
                    myProductArr[i].flPrice4 = 0F;
                    myProductArr[i].flPrice5 = 0F;
                    myProductArr[i].flPrice6 = 0F;
                    myProductArr[i].flPrice7 = 0F;
                    myProductArr[i].flPrice8 = 0F;
                    myProductArr[i].flPrice9 = 0F;
                    myProductArr[i].flPrice10 = 0F;
                }
                return myProductArr;
            }

            intCounter = 0;
            for (i = 0; i < myProductArr.Length; i++)
            {
                if (strBrand != "0" && strClass == "0")
                {
                    if (mclsMain.CheckSplitStringArray(strBrand, myProductArr[i].BrandID.ToString()))
                    {
                        intCounter += 1;
                    }
                }
                else if (strBrand == "0" && strClass != "0")
                {
                    if (mclsMain.CheckSplitStringArray(strClass, myProductArr[i].ClassID.ToString()))
                    {
                        intCounter += 1;
                    }
                }
                else
                {
                    if (mclsMain.CheckSplitStringArray(strBrand, myProductArr[i].BrandID.ToString()) && mclsMain.CheckSplitStringArray(strClass, myProductArr[i].ClassID.ToString()))
                    {
                        intCounter += 1;
                    }
                }
            }
            DSStructon.clsMain.stProductInf[] newProudctArr;
            if (intCounter > 0)
            {
                newProudctArr = new DSStructon.clsMain.stProductInf[intCounter];
                j = 0;

                for (i = 0; i < myProductArr.Length; i++)
                {
                    if (strBrand != "0" && strClass == "0")
                    {
                        if (mclsMain.CheckSplitStringArray(strBrand, myProductArr[i].BrandID.ToString()))
                        {
                            newProudctArr[j] = myProductArr[i];
                            if (myDataDownUser.DownMarketPrice == 0)
                            {
                                newProudctArr[j].flMarketPrice = 0F;
                            }
                            if (myDataDownUser.DownMemberPrice == 0)
                            {
                                newProudctArr[j].flPrice = 0F;
                            }
                            if (myDataDownUser.DownVIPPrice == 0)
                            {
                                newProudctArr[j].flVIPPrice = 0F;
                            }

                            newProudctArr[j].flPrice1 = 0F;
                            newProudctArr[j].flPrice2 = 0F;
                            newProudctArr[j].flPrice3 = 0F;
                            newProudctArr[j].flPrice4 = 0F;
                            newProudctArr[j].flPrice5 = 0F;
                            newProudctArr[j].flPrice6 = 0F;
                            newProudctArr[j].flPrice7 = 0F;
                            newProudctArr[j].flPrice8 = 0F;
                            newProudctArr[j].flPrice9 = 0F;
                            newProudctArr[j].flPrice10 = 0F;
                            j += 1;
                        }
                    }
                    else if (strBrand == "0" && strClass != "0")
                    {
                        if (mclsMain.CheckSplitStringArray(strClass, myProductArr[i].ClassID.ToString()))
                        {
                            newProudctArr[j] = myProductArr[i];

                            if (myDataDownUser.DownMarketPrice == 0)
                            {
                                newProudctArr[j].flMarketPrice = 0F;
                            }
                            if (myDataDownUser.DownMemberPrice == 0)
                            {
                                newProudctArr[j].flPrice = 0F;
                            }
                            if (myDataDownUser.DownVIPPrice == 0)
                            {
                                newProudctArr[j].flVIPPrice = 0F;
                            }

                            newProudctArr[j].flPrice1 = 0F;
                            newProudctArr[j].flPrice2 = 0F;
                            newProudctArr[j].flPrice3 = 0F;
                            newProudctArr[j].flPrice4 = 0F;
                            newProudctArr[j].flPrice5 = 0F;
                            newProudctArr[j].flPrice6 = 0F;
                            newProudctArr[j].flPrice7 = 0F;
                            newProudctArr[j].flPrice8 = 0F;
                            newProudctArr[j].flPrice9 = 0F;
                            newProudctArr[j].flPrice10 = 0F;
                            j += 1;
                        }
                    }
                    else
                    {
                        if (mclsMain.CheckSplitStringArray(strBrand, myProductArr[i].BrandID.ToString()) && mclsMain.CheckSplitStringArray(strClass, myProductArr[i].ClassID.ToString()))
                        {
                            newProudctArr[j] = myProductArr[i];

                            if (myDataDownUser.DownMarketPrice == 0)
                            {
                                newProudctArr[j].flMarketPrice = 0F;
                            }
                            if (myDataDownUser.DownMemberPrice == 0)
                            {
                                newProudctArr[j].flPrice = 0F;
                            }
                            if (myDataDownUser.DownVIPPrice == 0)
                            {
                                newProudctArr[j].flVIPPrice = 0F;
                            }
                            
                            newProudctArr[j].flPrice1 = 0F;
                            newProudctArr[j].flPrice2 = 0F;
                            newProudctArr[j].flPrice3 = 0F;
                            newProudctArr[j].flPrice4 = 0F;
                            newProudctArr[j].flPrice5 = 0F;
                            newProudctArr[j].flPrice6 = 0F;
                            newProudctArr[j].flPrice7 = 0F;
                            newProudctArr[j].flPrice8 = 0F;
                            newProudctArr[j].flPrice9 = 0F;
                            newProudctArr[j].flPrice10 = 0F;
                            j += 1;
                        }
                    }

                }
            }
            else
            {
                //如果没有符合条件的商品，则返回NULL
                return null;
            }
            return newProudctArr;
        }

        #endregion

        //根据传入的图片文件名，传回此图片
        [WebMethod]
        public Byte[] GetImage(string strKey, string requestFileName)
        {
            if (requestFileName == null || requestFileName == "")
            {
                return new byte[0];
            }
            requestFileName = requestFileName.ToLower();
            if (requestFileName.LastIndexOf(".jpg") <= 0 && requestFileName.LastIndexOf(".gif") <= 0 && requestFileName.LastIndexOf(".png") <= 0 && requestFileName.LastIndexOf(".bmp") <= 0)
            {
                return new byte[0];
            }

            string strSourchKey = mclsMain.getDataDistributionImageKey(requestFileName);

            if (strSourchKey != strKey)
            {
                return new byte[0];
            }

            return getBinaryFile(requestFileName);
        }


        //获取一段时间内的送货单，strStartTime ，strEndTime 为空时默认为当日前1天到当日
        [WebMethod]
        public DataSet getDownOrderFormList(string strUser, string strPass, string strKey, string strDomain, string strStartTime, string strEndTime, int intCurPageNum, int intPageSize)
        {
            DataTable dt = new DataTable();
            DataSet myDS = new DataSet();

            if (!CheckOrderManageUser(strUser, strPass, strKey))
            {
                return myDS;
            }
            

            //定单搜索条件结构体
            DSStructon.clsMain.stOFSearchParamter mySearchPar = new DSStructon.clsMain.stOFSearchParamter();

            mySearchPar.KeyType = 0;
            mySearchPar.SearchKey = "";      //关键词
            mySearchPar.SearchType = 1;
            mySearchPar.intOrder = 0;        //订单按金额高低排序 0默认值不排序，-1 金额从高到低， 1 金额从低到高
            mySearchPar.OFState = -2;

            if (strStartTime == "") mySearchPar.strStartDate = DateTime.Now.Date.AddDays(-1).ToString("yyyy-MM-dd");       //开始日期
            else mySearchPar.strStartDate = strStartTime;

            if (strEndTime == "") mySearchPar.strEndDate = DateTime.Now.Date.ToString("yyyy-MM-dd");                       //结束日期
            else mySearchPar.strEndDate = strEndTime;

            mySearchPar.blOrderMode = true;
            mySearchPar.intDepotID = -1;

            DSStructon.clsMain.stOrderForm[] myOFArr = mclsMain.SearchAllOrderFormInf(mySearchPar);
            if (myOFArr == null)
            {
                return null;
            }

            dt.Columns.Add("OFID", System.Type.GetType("System.String"));       //送货单编号
            dt.Columns.Add("OFPayMode", System.Type.GetType("System.String"));      //付款方式
            dt.Columns.Add("OFSendMode", System.Type.GetType("System.String"));      //运送方式
            dt.Columns.Add("OFTime", System.Type.GetType("System.String"));       //送货单时间
            dt.Columns.Add("OFMoneySum", System.Type.GetType("System.String"));       //送货单金额
            dt.Columns.Add("OFUserTrueName", System.Type.GetType("System.String"));       //会员的真实姓名
            dt.Columns.Add("OFState", System.Type.GetType("System.String"));      //送货单状态
            dt.Columns.Add("UserName", System.Type.GetType("System.String"));      //下单人登录名
            dt.Columns.Add("RecevierName", System.Type.GetType("System.String"));       //送货地址中填写的联系人姓名
            dt.Columns.Add("ManageRemark", System.Type.GetType("System.String"));  //送货单管理员备注
            dt.Columns.Add("DepotName", System.Type.GetType("System.String"));     //送货单所属仓库


            int intCurPage;
            bool blAdd = true; ;
            for (int i = 0; i < myOFArr.Length; i++)
            {
                try
                {
                    if (intPageSize == 0)
                    {
                        blAdd = true;
                    }
                    else
                    {
                        intCurPage = Convert.ToInt32(i / intPageSize);
                        if (intCurPage == intCurPageNum)
                        {
                            blAdd = true;
                        }
                        else
                        {
                            blAdd = false;
                        }
                    }
                }
                catch
                {
                    blAdd = true;
                }
                DataRow dr = dt.NewRow();

                if (blAdd)
                {
                    dr[0] = myOFArr[i].OFID;
                    dr[1] = myOFArr[i].OFPayMode;
                    dr[2] = myOFArr[i].OFSendMode;
                    dr[3] = mclsMain.FormatDateTime(myOFArr[i].OFTime, 1);
                    dr[4] = myOFArr[i].OFMoneySum.ToString("0.00");
                    dr[5] = myOFArr[i].TrueName;
                    dr[6] = this.getOFStateName(myOFArr[i]);
                    dr[7] = myOFArr[i].PayUserName;
                    dr[8] = myOFArr[i].InUserName;
                    dr[10] = getDepotName(myOFArr[i].DepotID);
                    dt.Rows.Add(dr);
                }
            }
            myDS.Tables.Add(dt);
            return myDS;
        }

        //获取一个送货单
        [WebMethod]
        public DataSet getDownOrderFormInf(string strUser, string strPass, string strKey, string strOFID)
        {
            DataTable dt = new DataTable();
            DataSet myDS = new DataSet();
            DataRow dr;
            int i;
            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();

            if (!CheckOrderManageUser(strUser, strPass, strKey))
            {
                return myDS;
            }


            myStInParamter.intType = 0;
            myStInParamter.strPar1 = strOFID;

            DSStructon.clsMain.stOrderForm myOF = new DSStructon.clsMain.stOrderForm();
            myOF = mclsMain.getOrderForm(myStInParamter);

			if (myOF.OFID == null || myOF.OFID =="")
			{
				return null;
			}

            dt.Columns.Add("OFID", System.Type.GetType("System.String"));    //送货单编号
            dt.Columns.Add("ProductNumber", System.Type.GetType("System.String"));    //商品编号
            dt.Columns.Add("ProductAttr1", System.Type.GetType("System.String"));    //商品ATTR1
            dt.Columns.Add("ProductAttr2", System.Type.GetType("System.String"));    //商品ATTR2
            dt.Columns.Add("OFAmount", System.Type.GetType("System.String"));    //数量
            dt.Columns.Add("OFSendMode", System.Type.GetType("System.String"));  //运送方式
            dt.Columns.Add("OFPayMode", System.Type.GetType("System.String"));   //支付方式
            dt.Columns.Add("RecevierName", System.Type.GetType("System.String")); //收货人姓名
            dt.Columns.Add("InHandset", System.Type.GetType("System.String"));    //收货人手机

            dt.Columns.Add("InTel", System.Type.GetType("System.String"));      //收货人电话
            dt.Columns.Add("InEmail", System.Type.GetType("System.String"));      //收货人邮件
            dt.Columns.Add("InPostCode", System.Type.GetType("System.String"));   //收货人邮编
            dt.Columns.Add("InArea1", System.Type.GetType("System.String")); //地区1
            dt.Columns.Add("InArea2", System.Type.GetType("System.String"));    //地区2
            dt.Columns.Add("InArea3", System.Type.GetType("System.String"));      //地区3
            dt.Columns.Add("InAddress", System.Type.GetType("System.String"));      //送货地址
            dt.Columns.Add("Remark", System.Type.GetType("System.String"));      //备注


            for (i = 0; i < myOF.ItemArr.Length; i++)
            {
                dr = dt.NewRow();
                dr[0] = strOFID;
                dr[1] = myOF.ItemArr[i].ProductNumber;
                dr[2] = getSpecialityItem(myOF.ItemArr[i].strSpeciality,0);
                dr[3] = getSpecialityItem(myOF.ItemArr[i].strSpeciality, 1);
                dr[4] = myOF.ItemArr[i].intAmount;
                dr[5] = myOF.OFSendMode;      //运送方式
                dr[6] = myOF.OFPayMode;      //支付方式
                dr[7] = myOF.InUserName;      //收货人姓名
                dr[8] = myOF.InHandset;      //收货人手机
                dr[9] = myOF.InTel;      //收货人电话
                dr[10] = myOF.InEmail;      //收货人邮件
                dr[11] = myOF.InPostCode;      //收货人邮编

                if (myOF.InSelAreaID > 0)
                {
                    //用户下定单时自行选择了地区
                    string strAreaAddresss = getAreaAddresss(myOF.InSelAreaID);
                    dr[12] = SplitAddressArray(strAreaAddresss, 0);
                    dr[13] = SplitAddressArray(strAreaAddresss, 1);
                    dr[14] = SplitAddressArray(strAreaAddresss, 2);
                    if (dr[12] != "" && dr[12] != null)
                    {
                        myOF.InAddress = myOF.InAddress.Replace(dr[12].ToString(), "");
                    }
                    if (dr[13] != "" && dr[13] != null)
                    {
                        myOF.InAddress = myOF.InAddress.Replace(dr[13].ToString(), "");
                    }
                    if (dr[14] != "" && dr[14] != null)
                    {
                        myOF.InAddress = myOF.InAddress.Replace(dr[14].ToString(), "");
                    }
                    dr[15] = myOF.InAddress;      //送货地址
                }
                else
                {
                    //用户在地址栏里填写了地址行政区域
                    dr[12] = myOF.InAddress.Substring(0, 2);
                    dr[13] = "";
                    dr[14] = "";
                    dr[15] = myOF.InAddress;      //送货地址
                }
                dt.Rows.Add(dr);
            }

            myDS.Tables.Add(dt);
            return myDS;
        }

        #region

        //根据送货单各项数值返回状态特征字
        private string getOFStateName(DSStructon.clsMain.stOrderForm myOFInf)
        {
            string strOFStateName;
            strOFStateName = "订单未处理";    //设置默认值
            if (myOFInf.OFSSure == 1) strOFStateName = "订单已确认";
            if (myOFInf.OFSPayment == 1) strOFStateName = "用户已付款";
            if (myOFInf.OFSGathering == 1) strOFStateName = "商家已收款";
            if (myOFInf.OFIsStock == 1) strOFStateName = "商家备货中";
            if (myOFInf.OFSConsigment == 1)
            {
                strOFStateName = "商家已发货";
                if (myOFInf.OFSGathering == 0) strOFStateName = "商家已发货(未收款)";
            }
            if (myOFInf.OFSReceipt == 1) strOFStateName = "用户已收货";
            if (myOFInf.OFIsInvalid == 1) strOFStateName = "订单已作废";

            return strOFStateName;
        }

        #endregion

        #region 取多语言
        public string GetMyString(string Key)
        {
            if (Application["ConfigInf"] != null) mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
            DSStructon.clsMain.stMessageString[] myMessageStringArr;

            if (mConfigInf.IsSelCharSet == 1)
            {
                if (Session["MessageString"] == null)
                {
                    if (Application["ConfigInf"] == null)
                    {
                        mConfigInf = mclsMain.getConfigInf();
                        Application["ConfigInf"] = mConfigInf;
                    }
                    else
                    {
                        mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
                    }


                    //取得线程下的应用程序物理路径
                    string strAppPath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath;
                    if (!strAppPath.EndsWith("\\"))
                    {
                        //在最后加"\\"
                        strAppPath += "\\";
                    }

                    strAppPath = strAppPath + "Languages\\" + mConfigInf.CharSet + "\\Resources.xml";
                    myMessageStringArr = mclsMain.getAllMessageString(strAppPath);

                    Session["MessageString"] = myMessageStringArr;

                }
                else
                {
                    myMessageStringArr = (DSStructon.clsMain.stMessageString[])Session["MessageString"];
                }
            }
            else
            {
                if (Application["MessageString"] == null)
                {
                    //取得线程下的应用程序物理路径
                    string strAppPath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath;
                    if (!strAppPath.EndsWith("\\"))
                    {
                        //在最后加"\\"
                        strAppPath += "\\";
                    }

                    strAppPath = strAppPath + "Languages\\" + mConfigInf.CharSet + "\\Resources.xml";
                    myMessageStringArr = mclsMain.getAllMessageString(strAppPath);
                    Application["MessageString"] = myMessageStringArr;

                }
                else
                {
                    myMessageStringArr = (DSStructon.clsMain.stMessageString[])Application["MessageString"];
                }
            }

            string strInf = mclsMain.getMessageKey(myMessageStringArr, Key);
            return strInf;
        }
        #endregion

        #region 多图传输

        //按照商品ID取得多图信息
        private string getMoreImgInf(int intID)
        {
            int i;
			string strInf;
            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();

            strInf ="";

            myStInParamter.intType = 1;
            myStInParamter.strPar1 = "0";
            myStInParamter.strPar2 = intID.ToString();

            DSStructon.clsMain.stPicInf[] myPicInfArr = mclsMain.getAllPicInf(myStInParamter);
            if (myPicInfArr == null)
            {
                return "";
            }
            if (myPicInfArr.Length == 0)
            {
                return "";
            }
            for (i = 0; i < myPicInfArr.Length; i++)
            {
                if (strInf == "")
                {
                    strInf = myPicInfArr[i].PicSmallUrl + ";" + myPicInfArr[i].PicUrl + ";" + myPicInfArr[i].PicTitle;
                }
                else
                {
                    strInf = strInf + "|" + myPicInfArr[i].PicSmallUrl + ";" + myPicInfArr[i].PicUrl + ";" + myPicInfArr[i].PicTitle;
                }
            }
            return strInf;
        }

        #endregion

        #region 图片相关
        //按一个指定字符串传回此图片
        public byte[] getBinaryFile(String filename)
        {
            //取得线程下的应用程序物理路径
            String strAppPath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath;
            filename = filename.Replace("/", "\\");
            if (!filename.StartsWith("\\"))
            {
                filename = "\\" + filename;
            }

            if (strAppPath.EndsWith("\\"))
            {
                //去掉最后的"\\"
                int intLength = strAppPath.Length;
                strAppPath = strAppPath.Substring(0, intLength - 1);
            }

            String strPath;
            try
            {
                String strBasePath = Path.GetFullPath(DSLibrary.clsMain.LocalPath(strAppPath + "\\"));
                strPath = Path.GetFullPath(DSLibrary.clsMain.LocalPath(strAppPath + filename));
                if (!strPath.StartsWith(strBasePath, StringComparison.OrdinalIgnoreCase))
                {
                    return new Byte[0];
                }
            }
            catch (Exception)
            {
                return new Byte[0];
            }

            FileStream myStream;
            Byte[] FileObject;
            if (File.Exists(strPath))
            {
                try
                {
                    using (myStream = File.OpenRead(strPath))
                    {
                        FileObject = ConvertStreamToByteBuffer(myStream);
                    }
                }
                catch (Exception)
                {
                    FileObject = new Byte[0];
                }
            }
            else
            {
                return new Byte[0];
            }
            return FileObject;
        }

        public Byte[] ConvertStreamToByteBuffer(System.IO.Stream theStream)
        {
            int b;
            System.IO.MemoryStream tempStream = new System.IO.MemoryStream();

            while ((b = theStream.ReadByte()) != -1)
            {
                tempStream.WriteByte(((byte)b));
            }
            return tempStream.ToArray();
        }

        #endregion

        #region 取得规格属性

        //取得规格属性名称或规格属性
        private string getSpecialityItem(string mySpeciality, int intItem)
        {
            string[] strSpecialityArr;
            string strSpeciality;

            strSpecialityArr = mySpeciality.Split(';'); //将字符串分成数组
            try
            {
                if (strSpecialityArr[intItem].IndexOf(":") >= 0)
                {
                    strSpeciality = strSpecialityArr[intItem].Split(':')[1]; //将字符串第一段分成二段
                }
                else
                {
                    strSpeciality = strSpecialityArr[intItem];
                }
            }
            catch
            {
                strSpeciality = "";
            }

            return strSpeciality;
        }

        #endregion

        #region 获取地区结构

        //按照intAreaID取得此值的每一段串，并且以String返回，按”市级,县级,镇级”的顺序
        private string getAreaAddresss(int intAreaID)
        {
            int i, k, m;
            string strInf = "";
            string strInf3 = "";
            string strInf2 = "";
            string strAreaAddresss = "";

            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();
            DSStructon.clsMain.stParamterArea[] myAreaArr;


            if (Application["AllParamterAreaOne"] == null)
            {
                myStInParamter.intType = 1;
                myAreaArr = mclsMain.getAllParameter_AreaInf(myStInParamter);
                Application["AllParamterAreaOne"] = myAreaArr;
            }
            else
            {
                myAreaArr = (DSStructon.clsMain.stParamterArea[])Application["AllParamterAreaOne"];
            }

            if (myAreaArr != null)
            {
                for (i = 0; i < myAreaArr.Length; i++)
                {
                    if (myAreaArr[i].AreaID == intAreaID)
                    {
                        strInf3 = myAreaArr[i].AreaName;
                        if (myAreaArr[i].FatherID > 0)
                        {
                            for (k = 0; k < myAreaArr.Length; k++)
                            {
                                if (myAreaArr[k].AreaID == myAreaArr[i].FatherID)
                                {
                                    strInf2 = myAreaArr[k].AreaName;
                                    if (myAreaArr[k].FatherID > 0)
                                    {
                                        for (m = 0; m < myAreaArr.Length; m++)
                                        {
                                            if (myAreaArr[m].AreaID == myAreaArr[k].FatherID)
                                            {
                                                strInf = myAreaArr[m].AreaName;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }

            if (strInf != "")
            {
                strAreaAddresss = strInf + "|" + strInf2 + "|" + strInf3;
            }
            else if (strInf2 != "")
            {
                strAreaAddresss = strInf2 + "|" + strInf3;
            }
            else
            {
                strAreaAddresss = strInf3;
            }
            return strAreaAddresss;
        }

        //地区字符串分解
        private string SplitAddressArray(string strInf, int intType)
        {
            if (strInf == null)
            {
                return "";
            }

            if (strInf == "")
            {
                return "";
            }

            if (strInf.Length == 0)
            {
                return "";
            }

            String[] strAddressArr;

            strAddressArr = strInf.Split('|');
            if (strAddressArr.Length <= intType)
            {
                return "";
            }

            return strAddressArr[intType];
        }	

        #endregion


        //管理员身份检测
        [WebMethod]
        public bool CheckOrderManageUser(string strUser, string strPass, string strKey)
        {
            DSStructon.clsMain.stInParamter myStInParamter = new DSStructon.clsMain.stInParamter();

            string strSourchKey = mclsMain.getDataDistributionKey(strUser);

            if (strSourchKey != strKey)
            {
                return false;
            }

            if (mclsMain.CheckAdmin(strUser, strPass))
            {
                myStInParamter.intType = 0;
                myStInParamter.strPar1 = strUser;
                DSStructon.clsMain.stAdminInf myAdminInf = mclsMain.GetAdminInf(myStInParamter);

                if (myAdminInf.intGrade != -1)
                {
                    if (!mclsMain.CheckPurview(myAdminInf.Purview, "205"))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
	}
}
