namespace ISO8583
{
    /// <summary>
    /// 解析電文的欄位定義結構
    /// </summary>
    public class strcParsingParameter
    {
        /// <summary>
        /// 解析順序
        /// </summary>
        public string KeyName { get; set; }

        /// <summary>
        /// 該欄位資料格式：a = acald、b = bitmap、數字 = numeric
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// 是否為固定長度
        /// </summary>
        public bool FixedLength { get; set; }

        /// <summary>
        /// 欄位長度 
        /// </summary>
        public int DataLength { get; set; }

        /// <summary>
        /// 不解析
        /// </summary>
        public bool NoParser { get; set; }

        /// <summary>
        /// 值的備註
        /// </summary>
        public string Remark { get; set; }
    }
}
