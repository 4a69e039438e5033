using System;
using BridaLin.ViewModel;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Saved evaluation method template, tracked per enterprise with a count of times used.
    /// </summary>
    public class EvalMethodTemplateVM : BaseVM
    {
        /// <summary>
        /// 排序号
        /// </summary>
        public int SortNumber { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// 项目类型1工程2货物3服务 
        /// </summary>
        public int ProjectType { get; set; }

        /// <summary>
        /// 评标评分方法0合理且最低价法 8直接评标法 24合理低于成本价法
        /// </summary>
        public int? ScoreType { get; set; }

        /// <summary>
        /// 评审满分
        /// </summary>
        public decimal? SumScore { get; set; }

        /// <summary>
        /// 上一个标段ID
        /// </summary>
        public string SourceID { get; set; }

        /// <summary>
        /// 来源招标项目ID
        /// </summary>
        public string SourceProjectID { get; set; }

        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }
        /// <summary>
        /// 使用次数
        /// </summary>
        public int? UseTimes { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string Updator { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
    }
}
