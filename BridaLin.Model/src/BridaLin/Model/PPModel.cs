namespace BridaLin.Model
{
    /// <summary>
    /// 分页查询参数
    /// </summary>
    public class PPModel
    {
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 字段
        /// </summary>
        public string Fields { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public string Order { get; set; }

        /// <summary>
        /// 查询条件
        /// </summary>
        public string Query { get; set; }

        /// <summary>
        /// 总条数
        /// </summary>
        public int TotalNum { get; set; }
    }
}
