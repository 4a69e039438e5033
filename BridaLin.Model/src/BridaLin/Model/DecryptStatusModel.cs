using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 远程解密状态
    /// </summary>
    public class DecryptStatusModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// 标段source_id
        /// </summary>
        public string sectionsource_id { get; set; }

        /// <summary>
        /// 是否预解密，0不是，1是
        /// </summary>
        public int is_prepart { get; set; }

        /// <summary>
        /// 投标人员
        /// </summary>
        public string bidder_id { get; set; }

        /// <summary>
        /// 解密状态，0已发起,1成功,2失败
        /// </summary>
        public int decrypt_status { get; set; }

        /// <summary>
        /// 失败原因
        /// </summary>
        public string failure_reason { get; set; }

        /// <summary>
        /// 是否当前解密，0不是，1是
        /// </summary>
        public int is_current { get; set; }

        /// <summary>
        /// 解密节点ID
        /// </summary>
        public Guid? node_id { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime create_time { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime update_time { get; set; }
    }
}
