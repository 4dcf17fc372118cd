namespace BririRa.TP1
{
    public partial class ArticleMode
    {
        //分类是否显示:分类缓存中设为不显示的分类,其文章不列出
        private bool IsShowClass(int classID)
        {
            DSStructon.clsMain.stNewsClass[] newsClasses = (DSStructon.clsMain.stNewsClass[])Application["AllNewsClass"];
            for (int intIdx = 0; newsClasses != null && intIdx < newsClasses.Length; intIdx++)
            {
                if (newsClasses[intIdx].ClassID == classID)
                {
                    return newsClasses[intIdx].IsShow == 1;
                }
            }
            return true;
        }
    }
}
