using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace BririRa.TP1
{
    //商品列表(ListDetails.aspx?ListType=new|hot|commend|special|class|brand|tag&Class=编号):字段、载入、分页与绑定
    public partial class ListMain
    {
        protected DSLibrary.clsMain dvb = new DSLibrary.clsMain();
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        protected DSStructon.clsMain.stClassInf[] dvg;      //全部分类
        protected DSStructon.clsMain.stProductInf[] dve;    //全部商品
        protected int dvj;                                   //分类导航的递归层数
        protected LanguagesManage myLanguagesDeal;

        protected Label lbListTitle;         //列表标题(分类导航、品牌名……)
        protected Label lbListExplain;       //分类简介
        protected Label lbdlListPPageSize;   //每页条数
        protected Label lbCurPageNum;        //当前页(从1起)
        protected Label lbTotalCount;        //记录总数
        protected Label lbTotalPage;         //总页数
        protected Label lbSelShowType;       //显示方式:1 图片,2 文本
        protected DataGrid dgList;
        protected LinkButton btFirst;
        protected LinkButton btPre;
        protected LinkButton btNext;
        protected LinkButton btLast;

        protected void Page_Load(object sender, EventArgs e)
        {
            dvb.Connection = Application["ConnectionString"].ToString();
            if (Application["ConfigInf"] == null)
            {
                mConfigInf = dvb.getConfigInf();
                Application["ConfigInf"] = mConfigInf;
            }
            else
            {
                mConfigInf = (DSStructon.clsMain.stConfigInf)Application["ConfigInf"];
            }
            DSStructon.clsMain.stInParamter objInParamter = new DSStructon.clsMain.stInParamter();
            if (Application["StoreClasses"] == null)
            {
                Application["StoreClasses"] = dvb.getAllClassInf(objInParamter);
            }
            dvg = (DSStructon.clsMain.stClassInf[])Application["StoreClasses"] ?? new DSStructon.clsMain.stClassInf[0];
            if (Application["StoreProducts"] == null)
            {
                objInParamter.intType = 14;
                objInParamter.strPar1 = "-1";
                objInParamter.intNum1 = -1;
                Application["StoreProducts"] = dvb.getAllProductInf(objInParamter);
            }
            dve = (DSStructon.clsMain.stProductInf[])Application["StoreProducts"];
            if (!IsPostBack)
            {
                int intFirstPage;   //静态页生成(ToHtmlManage)以 ?Page= 取第几页
                lbCurPageNum.Text = int.TryParse(Request.QueryString["Page"], out intFirstPage) && intFirstPage > 1 ? intFirstPage.ToString() : "1";
                lbSelShowType.Text = "1";
                lbdlListPPageSize.Text = (mConfigInf.intListShowCount > 0 ? mConfigInf.intListShowCount : 20).ToString();
                dgList.PageSize = System.Convert.ToInt32(lbdlListPPageSize.Text);
                this.funCreateConvType();
                this.funCreatePageList();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            btFirst.Click += new EventHandler(btFirst_Click);
            btPre.Click += new EventHandler(btPre_Click);
            btNext.Click += new EventHandler(btNext_Click);
            btLast.Click += new EventHandler(btLast_Click);
            base.OnInit(e);
        }

        private void btFirst_Click(object sender, EventArgs e)
        {
            lbCurPageNum.Text = "1";
            this.funCreatePageList();
        }

        private void btPre_Click(object sender, EventArgs e)
        {
            lbCurPageNum.Text = (System.Convert.ToInt32(lbCurPageNum.Text) - 1).ToString();
            this.funCreatePageList();
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            lbCurPageNum.Text = (System.Convert.ToInt32(lbCurPageNum.Text) + 1).ToString();
            this.funCreatePageList();
        }

        private void btLast_Click(object sender, EventArgs e)
        {
            lbCurPageNum.Text = lbTotalPage.Text;
            this.funCreatePageList();
        }

        //列表类型对应 getAllProductInf 的 intType
        private int getListType(string strShowType)
        {
            switch (strShowType)
            {
                case "new": return 1;
                case "hot": return 2;
                case "commend": return 3;
                case "special": return 4;
                case "brand": return 5;
                default: return 0;
            }
        }

        //取本页的商品,填写标题、总数与分页按钮,绑定列表
        private void funCreatePageList()
        {
            string strShowType = (Request.QueryString["ListType"] ?? "").Trim().ToLower();
            string strID = (Request.QueryString["Class"] ?? "").Trim();
            int intID;
            int.TryParse(strID, out intID);
            int intPageSize = System.Convert.ToInt32(lbdlListPPageSize.Text);
            if (intPageSize <= 0) intPageSize = 20;
            int intPage = System.Convert.ToInt32(lbCurPageNum.Text);
            if (intPage < 1) intPage = 1;

            DSStructon.clsMain.stInParamter objInParamter = new DSStructon.clsMain.stInParamter();
            objInParamter.intType = getListType(strShowType);
            objInParamter.strPar1 = "-1";
            objInParamter.intNum1 = -1;
            objInParamter.PageSize = intPageSize;
            objInParamter.PageIndex = intPage;
            lbListExplain.Text = "";
            switch (strShowType)
            {
                case "new": lbListTitle.Text = "新品上市"; break;
                case "hot": lbListTitle.Text = "热销商品"; break;
                case "commend": lbListTitle.Text = "推荐商品"; break;
                case "special": lbListTitle.Text = "特价商品"; break;
                case "class":
                    dvj = 0;
                    lbListTitle.Text = getProductClassTable(intID);
                    lbListExplain.Text = getClassExplain(intID);
                    objInParamter.strPar1 = intID.ToString();
                    break;
                case "brand":
                    DSStructon.clsMain.stBrandInf[] arrBrand = dvb.getAllBrandInf(objInParamter);
                    for (int i = 0; arrBrand != null && i < arrBrand.Length; i++)
                    {
                        if (arrBrand[i].BrandID == intID) lbListTitle.Text = getBrandInf(arrBrand[i], intID).BrandName;
                    }
                    objInParamter.strPar2 = intID.ToString();
                    break;
                case "tag": lbListTitle.Text = getProductTagName(intID); break;
                default:   //price.aspx?Class= 为该分类的价格表
                    if (intID > 0) goto case "class";
                    lbListTitle.Text = "全部商品"; break;
            }

            DSStructon.clsMain.stProductInf[] arrList;
            bool blPaged = false;   //已是本页的数据
            if (strShowType == "tag")
            {
                arrList = getTagProductArr(intID);
                blPaged = mConfigInf.intDatSizeType == 1;
            }
            else if (mConfigInf.intDatSizeType == 1)
            {
                arrList = dvb.getAllProductInf_BigData(objInParamter);
                lbTotalCount.Text = dvb.getAllProductInf_Count(objInParamter).ToString();
                blPaged = true;
            }
            else
            {
                arrList = dvb.getAllProductInf(objInParamter);
            }
            if (!blPaged) lbTotalCount.Text = (arrList == null ? 0 : arrList.Length).ToString();

            int intTotal = System.Convert.ToInt32(lbTotalCount.Text);
            int intPageCount = intTotal == 0 ? 1 : (intTotal + intPageSize - 1) / intPageSize;
            if (intPage > intPageCount) intPage = intPageCount;
            lbCurPageNum.Text = intPage.ToString();
            lbTotalPage.Text = intPageCount.ToString();
            btFirst.Enabled = intPage > 1;
            btPre.Enabled = intPage > 1;
            btNext.Enabled = intPage < intPageCount;
            btLast.Enabled = intPage < intPageCount;

            DataTable myTable = new DataTable();
            myTable.Columns.Add("ProductID", typeof(int));
            myTable.Columns.Add("ProductName", typeof(string));
            myTable.Columns.Add("SmallPic", typeof(string));
            myTable.Columns.Add("Price", typeof(string));
            myTable.Columns.Add("MarketPrice", typeof(string));
            myTable.Columns.Add("Brief", typeof(string));
            myTable.Columns.Add("Url", typeof(string));
            int intStart = blPaged ? 0 : (intPage - 1) * intPageSize;
            for (int i = intStart; arrList != null && i < arrList.Length && i < intStart + intPageSize; i++)
            {
                DataRow myRow = myTable.NewRow();
                myRow[0] = arrList[i].ProductID;
                myRow[1] = arrList[i].ProductName;
                myRow[2] = arrList[i].SmallPic;
                myRow[3] = arrList[i].flPrice.ToString("0.00");
                myRow[4] = arrList[i].flMarketPrice.ToString("0.00");
                myRow[5] = arrList[i].Brief;
                myRow[6] = "ViewDetails.aspx?Product=" + arrList[i].ProductID.ToString();
                myTable.Rows.Add(myRow);
            }
            dgList.PageSize = intPageSize;
            dgList.DataSource = myTable;
            dgList.DataBind();
            this.funWriteLastPageNum(intPageCount);
        }

        //列表项:图片方式有小图,文本方式只有名称与价格
        protected string getItemHtml(object oItem)
        {
            DataRowView myRow = (DataRowView)oItem;
            string strName = HttpUtility.HtmlEncode(myRow["ProductName"].ToString());
            string strRes = "<a href='" + myRow["Url"] + "'>" + strName + "</a> <span class='Price'>￥" + myRow["Price"] + "</span>";
            if (lbSelShowType.Text != "2")
            {
                strRes = "<a href='" + myRow["Url"] + "'>" + new DSImage.clsMain().getstrImage2(myRow["SmallPic"].ToString(), mConfigInf.SmallPicH, mConfigInf.SmallPicW, myRow["ProductName"].ToString()) + "</a><br />"
                    + strRes + "<br /><span class='Brief'>" + HttpUtility.HtmlEncode(myRow["Brief"].ToString()) + "</span>";
            }
            return strRes;
        }
    }
}
