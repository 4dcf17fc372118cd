namespace BririRa.Admin
{
    /// <summary>
    /// ViewProductAttri 的常量,它把每个常量交给 Encrypt.stc64。第一版没有这些值,故均为空串。
    /// </summary>
    public static class constConfig
    {
        public const string strConfigInf = "";
        public const string stradminconfigstrInitpassWord = "";
        public const string strClassInf = "";
        public const string strrBrandInf = "";
        public const string strmarketPrice = "";
        public const string strBonusprice = "";
        public const string strpriceDiff = "";
        public const string strVIPPrice = "";
        public const string strBrandName = "";
        public const string str = "";
    }
}
