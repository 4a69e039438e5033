using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// 清标步骤（表 tb_ECClearStep），设备清标步骤带字段定义与结果，评审表步骤带响应表
    /// </summary>
    [Serializable]
    public class ECClearStepModel
    {
        /// <summary>
        /// 步骤ID
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 步骤名称
        /// </summary>
        public string StepName { get; set; }

        /// <summary>
        /// 步骤类型
        /// </summary>
        public int StepType { get; set; }

        /// <summary>
        /// 步骤类型名称
        /// </summary>
        public string StepTypeName { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 是否资格预审
        /// </summary>
        public int IsPrePart { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int SortNumber { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// 模板类型
        /// </summary>
        public int TemplateType { get; set; }

        /// <summary>
        /// 投标人字段定义
        /// </summary>
        public List<ECFieldInfoModel> lstECFieldInfo { get; set; }

        /// <summary>
        /// 投标人字段值
        /// </summary>
        public List<ECFieldResultModel> lstECFieldResult { get; set; }

        /// <summary>
        /// 响应表
        /// </summary>
        public List<ClearResponseTableModel> ClearResponseTableList { get; set; }
    }
}
