using System;
using BridaLin.Model;


namespace BridaLin.Model
{
    /// <summary>
    /// 评价模板
    /// </summary>
    public class EvaluateTemplateModel
    {
        /// <summary>
        /// 主键Id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 模板库Id
        /// </summary>
        public string TemplateId { get; set; }
        /// <summary>
        /// 评价Id
        /// </summary>
        public string EvaluateId { get; set; }
        /// <summary>
        /// 评价结果
        /// </summary>
        public string EvaluateResult { get; set; }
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
