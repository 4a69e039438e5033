using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 投标人抽取记录视图，字段与 BidderExtractRecordModel 一致
    /// </summary>
    [Serializable]
    public class BidderExtractRecordVM : BaseVM
    {
        public string ID { get; set; }

        /// <summary>
        /// 标段工序表关联Id
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 当前工序ID
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 当前工序名称
        /// </summary>
        public string StepName { get; set; }

        /// <summary>
        /// 是否为当前工序
        /// </summary>
        public int? IsCurrent { get; set; }

        /// <summary>
        /// Data工序记录：存储常规报价、下浮率报价、非面议项报价、其他资料报价
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 投标授权操作ip地址
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 投标授权操作机器Mac地址
        /// </summary>
        public string Mac { get; set; }

        /// <summary>
        /// 创建人Id
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreateName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
    }
}
