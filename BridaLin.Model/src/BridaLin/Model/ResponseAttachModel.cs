using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 响应文件目录附件model
    /// </summary>
    public class ResponseAttachModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public String ID { get; set; }
        /// <summary>
        /// 目录id
        /// </summary>
        public String ItemID { get; set; }
        /// <summary>
        /// 附件id
        /// </summary>
        public String AttachID { get; set; }
    }
}
