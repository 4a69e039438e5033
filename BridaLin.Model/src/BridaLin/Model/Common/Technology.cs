using System;
using System.Collections.Generic;

namespace BridaLin.Model.Common
{
    /// <summary>
    /// 技术标评审步骤的投标人得分：name 为步骤名称，item 为各投标人得分
    /// </summary>
    [Serializable]
    public class Technology
    {
        /// <summary>
        /// 步骤名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 投标人得分，新建时为空列表
        /// </summary>
        public List<pf> item { get; set; } = new List<pf>();
    }

    /// <summary>
    /// 投标人得分：id 为投标人ID，score 为得分文本
    /// </summary>
    [Serializable]
    public class pf
    {
        /// <summary>
        /// 投标人ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 得分
        /// </summary>
        public string score { get; set; }
    }
}
