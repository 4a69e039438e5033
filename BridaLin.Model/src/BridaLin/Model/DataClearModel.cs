namespace BridaLin.Model
{
    /// <summary>
    /// 数据新修改-查询没有新的MD5的model
    /// </summary>
    public class DataClearModel
    {
        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectCode { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        public string TenderName { get; set; }

        /// <summary>
        /// 0:文件为标书,1:文件为答疑,2:文件为澄清
        /// </summary>
        public int FileType { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public string BidderID { get; set; }

        /// <summary>
        /// 标段SourceID
        /// </summary>
        public string BidsectionID { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMsg { get; set; }
    }
}
