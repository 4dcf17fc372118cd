namespace BririRa.Admin
{
    /// <summary>
    /// ViewProductAttri 的常量:以 Encrypt.stc64 解码的键名与列名。
    /// </summary>
    public static class constConfig
    {
        public const string strClassInf = "QwBsAGEAcwBzAEkAbgBmAA=="; //ClassInf: 分类缓存(Application)
        public const string strrBrandInf = "QgByAGEAbgBkAEkAbgBmAA=="; //BrandInf: 品牌缓存(Application)
        public const string strmarketPrice = "TQBhAHIAawBlAHQAUAByAGkAYwBlAA=="; //MarketPrice: 市场价列
        public const string strBonusprice = "UAByAGkAYwBlAA=="; //Price: 会员价列
        public const string strpriceDiff = "UAByAGkAYwBlAEQAaQBmAGYA"; //PriceDiff: 价格差列
        public const string strVIPPrice = "VgBJAFAAUAByAGkAYwBlAA=="; //VIPPrice: VIP价列
        public const string strBrandName = "UwBtAGEAbABsAFAAaQBjAA=="; //SmallPic: 小图列
        public const string str = "PABwAD4A"; //<p>: 错误信息的开头
    }
}
