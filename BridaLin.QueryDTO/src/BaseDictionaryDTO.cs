using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 行业、地区字典项（按上级ID查询下级列表）
    /// </summary>
    [Serializable]
    public class BaseDictionaryDTO
    {
        /// <summary>
        /// 上级ID
        /// </summary>
        public string ParentID { get; set; }
    }
}
