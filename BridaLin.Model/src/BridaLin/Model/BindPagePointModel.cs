using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 评分项绑定的投标文件页码区间，与 BindPagePointVM 同名字段互转
    /// </summary>
    public class BindPagePointModel
    {
        /// <summary>
        /// 页面主键Id
        /// </summary>
        public Guid PageID { get; set; }

        /// <summary>
        /// 附件编号（数字 不带文件后缀）
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// 页码开始
        /// </summary>
        public int PageFrom { get; set; }

        /// <summary>
        /// 页码截至
        /// </summary>
        public int PageTo { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }
    }
}
