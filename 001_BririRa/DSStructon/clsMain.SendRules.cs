using System;

namespace DSStructon
{
	/// <summary>
	/// 配送方式、运费规则、地区、仓库、会员等级与商品目录(分类、品牌、商品、特价)的结构。
	/// </summary>
	public partial class clsMain
	{
		//配送方式
		public struct stSendMode
		{
			public int intSendID;
			public string strSendMode;
			public int intFloatType;
			public int Order;
			public bool IsShow;
			public float flBasePrice;
			public int ChargeMode;
			public int LadderID;
			public string strDepotID;
			public string Explain;
			public string PrintFormat;
			public string UserGrade;
			public float MinWeight;
			public float MaxWeight;
			public stSendRules[] SendRulesArr;
		}

		//运费规则:RulesType 0按重量,1按金额,2按件数,3梯度表(LadderID为梯度表的strID)
		public struct stSendRules
		{
			public int RulesID;
			public string strID;
			public int SendID;
			public float StartValue;
			public float StartCharge;
			public float LadderValue;
			public float LadderCharge;
			public float EndValue;
			public float EndCharge;
			public string AreaID;
			public int RulesType;
			public string LadderID;
		}

		//运费梯度表
		public struct stCarriageLadder
		{
			public int LadderID;
			public string strID;
			public string LadderName;
			public int LadderMode;
			public stCarriageLadderItem[] ArrItem;
		}

		//运费梯度表项
		public struct stCarriageLadderItem
		{
			public int ItemID;
			public string strID;
			public float MinValue;
			public float MaxValue;
			public float LadderCharge;
		}

		//地区
		public struct stParamterArea
		{
			public int AreaID;
			public string AreaName;
			public string AreaLevel;
			public int FatherID;
			public int ChildSum;
			public int AreaOrder;
			public int IsDefault;
		}

		//仓库
		public struct stDepotInf
		{
			public int DepotID;
			public string DepotNumber;
			public string DepotName;
			public string DepotAddress;
			public string Remark;
			public string LinkAddress;
			public string LinkTel;
			public string LinkMan;
		}

		//会员等级
		public struct stUserGrade
		{
			public int GradeID;
			public string GradeName;
			public float Discount;
			public int ForPrice;
		}

		//商品分类
		public struct stClassInf
		{
			public int ClassID;
			public string Explain;
			public string ClassName;
			public string ClassLevel;
			public int FatherID;
			public int ChildSum;
			public int Order;
			public bool IsShow;
			public string ClassImage;
			public int IsBold;
			public string TitleColor;
			public string GDSClassNum;
			public string strDescription;
			public string strAttribute01;
			public string strAttribute01_Default;
			public string strAttribute02;
			public string strAttribute02_Default;
			public string strAttribute03;
			public string strAttribute03_Default;
			public string strAttribute04;
			public string strAttribute04_Default;
			public string strAttribute05;
			public string strAttribute05_Default;
			public string strAttribute06;
			public string strAttribute06_Default;
			public string strAttribute07;
			public string strAttribute07_Default;
			public string strAttribute08;
			public string strAttribute08_Default;
			public string strAttribute09;
			public string strAttribute09_Default;
			public string strAttribute10;
			public string strAttribute10_Default;
			public string strAttribute11;
			public string strAttribute11_Default;
			public string strAttribute12;
			public string strAttribute12_Default;
			public string strAttribute13;
			public string strAttribute13_Default;
			public string strAttribute14;
			public string strAttribute14_Default;
			public string strAttribute15;
			public string strAttribute15_Default;
			public string strAttribute16;
			public string strAttribute16_Default;
			public string strAttribute17;
			public string strAttribute17_Default;
			public string strAttribute18;
			public string strAttribute18_Default;
			public string strAttribute19;
			public string strAttribute19_Default;
			public string strAttribute20;
			public string strAttribute20_Default;
			public string strAttribute21;
			public string strAttribute21_Default;
			public string strAttribute22;
			public string strAttribute22_Default;
			public string strAttribute23;
			public string strAttribute23_Default;
			public string strAttribute24;
			public string strAttribute24_Default;
			public string strAttribute25;
			public string strAttribute25_Default;
			public string strAttribute26;
			public string strAttribute26_Default;
			public string strAttribute27;
			public string strAttribute27_Default;
			public string strAttribute28;
			public string strAttribute28_Default;
			public string strAttribute29;
			public string strAttribute29_Default;
			public string strAttribute30;
			public string strAttribute30_Default;
			public string strMultiAttribute01;
			public string strMultiAttribute01_Default;
			public string strMultiAttribute02;
			public string strMultiAttribute02_Default;
			public string strMultiAttribute03;
			public string strMultiAttribute03_Default;
			public string strMultiAttribute04;
			public string strMultiAttribute04_Default;
			public string strMultiAttribute05;
			public string strMultiAttribute05_Default;
			public string strMultiAttribute06;
			public string strMultiAttribute06_Default;
			public string strMultiAttribute07;
			public string strMultiAttribute07_Default;
			public string strMultiAttribute08;
			public string strMultiAttribute08_Default;
			public string strMultiAttribute09;
			public string strMultiAttribute09_Default;
			public string strMultiAttribute10;
			public string strMultiAttribute10_Default;
			public string strImageAttribute01;
			public string strImageAttribute01_Default;
			public string strImageAttribute02;
			public string strImageAttribute02_Default;
			public string strImageAttribute03;
			public string strImageAttribute03_Default;
			public string strImageAttribute04;
			public string strImageAttribute04_Default;
			public string strImageAttribute05;
			public string strImageAttribute05_Default;
			public string strFittingsAttribute01;
			public string strFittingsAttribute02;
			public string strFittingsAttribute03;
			public string strFittingsAttribute04;
			public string strFittingsAttribute05;
			public string strIntensifyAttribute01;
			public string strIntensifyAttribute02;
			public string strIntensifyAttribute03;
		}

		//品牌
		public struct stBrandInf
		{
			public int BrandID;
			public string BrandName;
			public string BrandName2;
			public int intOrder;
			public int IsShow;
			public int intHeight;
			public int intWidth;
			public int IsBold;
			public string LogoImage;
			public string LogoUrl;
			public string Remark;
			public string TitleColor;
			public string GDSBrandNum;
		}

		//商品(特价记录时 intTempID 为特价ID,flTempPrice 为特价)
		public struct stProductInf
		{
			public int ProductID;
			public string ProductName;
			public string ProductNumber;
			public string ProductSpec;
			public int ClassID;
			public string ClassName;
			public int BrandID;
			public string strBrand;
			public float flPrice;
			public float flMarketPrice;
			public float flWeight;
			public int intAmount;
			public DateTime AddTime;
			public DateTime EndTime;
			public int intTempID;
			public float flTempPrice;
			public int intTemp1;
			public string BigPic;
			public string SmallPic;
			public string Brief;
			public string Explain;
			public float flVIPPrice;
			public float flPrice1;
			public float flPrice2;
			public float flPrice3;
			public float flPrice4;
			public float flPrice5;
			public float flPrice6;
			public float flPrice7;
			public float flPrice8;
			public float flPrice9;
			public float flPrice10;
			public int FloatID;
			public string GDSProudctNum;
			public int intMinOrderAmout;
			public int intStockAlarmNum;
			public int intStockAlarmType;
			public int IsBold;
			public string TitleColor;
			public bool IsCommend;
			public bool IsFirstPage;
			public bool IsSpecial;
			public int PresentPoint;
			public int ProviderID;
			public int DepotID;
			public int UnitID;
			public string strUnit;
			public string strAttribute01;
			public string strAttribute02;
			public string strAttribute03;
			public string strAttribute04;
			public string strAttribute05;
			public string strAttribute06;
			public string strAttribute07;
			public string strAttribute08;
			public string strAttribute09;
			public string strAttribute10;
			public string strAttribute11;
			public string strAttribute12;
			public string strAttribute13;
			public string strAttribute14;
			public string strAttribute15;
			public string strAttribute16;
			public string strAttribute17;
			public string strAttribute18;
			public string strAttribute19;
			public string strAttribute20;
			public string strAttribute21;
			public string strAttribute22;
			public string strAttribute23;
			public string strAttribute24;
			public string strAttribute25;
			public string strAttribute26;
			public string strAttribute27;
			public string strAttribute28;
			public string strAttribute29;
			public string strAttribute30;
			public string strImageAttribute01;
			public string strImageAttribute02;
			public string strImageAttribute03;
			public string strImageAttribute04;
			public string strImageAttribute05;
			public string strMultiAttribute01;
			public string strMultiAttribute02;
			public string strMultiAttribute03;
			public string strMultiAttribute04;
			public string strMultiAttribute05;
			public string strMultiAttribute06;
			public string strMultiAttribute07;
			public string strMultiAttribute08;
			public string strMultiAttribute09;
			public string strMultiAttribute10;
			public string TBCid;
			public string TBProps;
			public string TBID;
			public string TBSaleProps;
			public string strSpeciality;
			public string CodeNumber;
			public int intBuyType;
			public float PreferentialPrice;
			public float ExchangePrice;
			public DateTime ExchangeStart;
			public DateTime ExchangeEnd;
			public int IntensifyAttribute01;
			public int IntensifyAttribute02;
			public int IntensifyAttribute03;
			public stIntensifyItem[] IntensifyAttribute01Arr;
			public stIntensifyItem[] IntensifyAttribute02Arr;
			public stIntensifyItem[] IntensifyAttribute03Arr;
			public stImgSize SmallImgAttribute;
			public string OtherRemark1;
			public string OtherRemark2;
			public string OtherRemark3;
			public float flPrice11;
			public float flPrice12;
			public float flPrice13;
			public float flPrice14;
			public float flPrice15;
			public float flPrice16;
			public float flPrice17;
			public float flPrice18;
			public float flPrice19;
			public float flPrice20;
		}

		//商品搜索条件
		public struct stSearchParamter
		{
			public int SearchType;
			public string SearchKey;
			public int ClassOneID;
		}
	}
}
