namespace Maticsoft.Common
{
    /// <summary>
    /// 评审项绑定页码
    /// </summary>
    public class EvalItemBindPageModel
    {
        /// <summary>
        /// 评审项ID
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// 起始页
        /// </summary>
        public int PageFrom { get; set; }

        /// <summary>
        /// 结束页
        /// </summary>
        public int PageTo { get; set; }
    }
}
