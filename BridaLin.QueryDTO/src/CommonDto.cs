/*
 * Bundles loosely typed string parameters (table name, value and display members, condition, URL,
 * log text) with an arbitrary payload.
 */
namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 一些公共传参对象
    /// </summary>
    public class CommonDto
    {
        public string tablename { get; set; }

        public string valuemember { get; set; }

        public string displaymember { get; set; }

        public string condition { get; set; }

        public string url { get; set; }

        /// <summary>
        /// 日志
        /// </summary>
        public string strlog { get; set; }

        /// <summary>
        /// Typed as object, so receivers must cast it.
        /// </summary>
        public object dto { get; set; }
    }
}
