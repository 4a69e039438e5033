using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 招标机构配置
    /// </summary>
    public class AgencyConfigModel
    {
        /// <summary>
        /// 企业Id
        /// </summary>
        public Guid CompanyId { get; set; }
        /// <summary>
        /// 操作人id
        /// </summary>
        public string OperUserId { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OperUserName { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperTime { get; set; }
        /// <summary>
        /// 是否全厂能力关联
        /// </summary>
        public int IsPlantwide { get; set; }

        /// <summary>
        /// 是否全厂能力关联CA
        /// </summary>
        public int IsPlantwideCa { get; set; }

        /// <summary>
        /// 是否需要CA
        /// </summary>
        public int IsCa { get; set; } = 1;
        /// <summary>
        /// 是否启用视频监控
        /// </summary>
        public int IsVideo { get; set; } = 0;

    }
}
