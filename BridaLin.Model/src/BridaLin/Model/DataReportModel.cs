using System;
namespace BridaLin.Model
{
    /// <summary>
    /// 生产数据报告实体类
    /// </summary>
    public class DataReportModel
    {
        #region Model

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 标段
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 环节
        /// </summary>
        public string StepID { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        #endregion Model
    }
}
