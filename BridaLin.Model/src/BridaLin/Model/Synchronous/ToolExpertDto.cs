using System;

namespace BridaLin.Model.Synchronous
{
    /// <summary>
    /// 推送到平台的新增专家信息
    /// </summary>
    [Serializable]
    public class ToolExpertDto
    {
        /// <summary>
        /// 专家ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 职称
        /// </summary>
        public string Title { get; set; }
    }
}
