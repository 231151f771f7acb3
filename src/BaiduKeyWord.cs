namespace BaiduTools
{
    /// <summary>
    /// One row of the keyword table, filled by position. FirstItem and SecondItem take the fifth
    /// and sixth cells of the row.
    /// </summary>
    public class BaiduKeyWord
    {
        ///<summary>
        ///Id
        ///</summary>
        public int Id { get; set; }


        ///<summary>
        ///关键词
        ///</summary>
        public string KeyWord { get; set; }

        ///<summary>
        ///搜索量
        ///</summary>
        public int SearchCount { get; set; }

        ///<summary>
        ///收录量
        ///</summary>
        public int IncludeCount { get; set; }


        ///<summary>
        ///预留字段一
        ///</summary>
        public string FirstItem { get; set; }

        ///<summary>
        ///预留字段二
        ///</summary>
        public string SecondItem { get; set; }



    }
}
