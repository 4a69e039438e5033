using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 开标一览表模板字段视图，字段与 OpenListTemplateModel 一致
    /// </summary>
    [Serializable]
    public class OpenListTemplateVM : BaseVM
    {
        public string TemplateFieldID { get; set; }

        public string TemplateFieldName { get; set; }

        public int? ProjectType { get; set; }

        public int? ValueType { get; set; }

        public int? IsBidderField { get; set; }

        public string Remark { get; set; }

        public string EnterpriseID { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 项目类型名称
        /// </summary>
        public string ProjectTypeName { get; set; }

        /// <summary>
        /// 是否投标人字段（是/否）
        /// </summary>
        public string IsBidder { get; set; }
    }
}
