namespace BririRa.TP1
{
    public partial class ColumnMain
    {
        //专栏是否在电脑端显示
        bool isShowColumn(int columnID)
        {
            DSStructon.clsMain.stColumnInf[] mAllColumnInfArray = (DSStructon.clsMain.stColumnInf[])Application["vbDSColumnInfType0"];
            if (mAllColumnInfArray == null)
            {
                mAllColumnInfArray = vbClass.getAllColumnInf(new DSStructon.clsMain.stInParamter());
                Application["vbDSColumnInfType0"] = mAllColumnInfArray;
            }
            for (int i = 0; mAllColumnInfArray != null && i < mAllColumnInfArray.Length; i++)
            {
                if (mAllColumnInfArray[i].ColumnID == columnID)
                    return mAllColumnInfArray[i].IsShow == 1 && mAllColumnInfArray[i].IsPcShow == 1;
            }
            return false;
        }
    }
}
