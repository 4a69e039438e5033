using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 公告信息（公告服务返回项）
    /// </summary>
    [Serializable]
    public class ProjectNotice
    {
        /// <summary>
        /// 公告ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 公告类型："1"、"2" 对应不同的公告详情页
        /// </summary>
        public string noticeType { get; set; }
    }
}
