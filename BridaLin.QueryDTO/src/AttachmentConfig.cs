/*
 * Holds one nullable flag, so callers can leave it unset (null).
 */
using BridaLin.Model;

namespace BridaLin.QueryDTO
{
    public class AttachmentConfig
    {
        /// <summary>
        /// 是否设置为附件
        /// </summary>
        public bool? IsAsAttachment { get; set; }
    }
}
