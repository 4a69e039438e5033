using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 创建图片印章的请求
    /// </summary>
    [Serializable]
    public class ESignSealImgModel
    {
        /// <summary>
        /// 签章账户ID
        /// </summary>
        public string accountId { get; set; }

        /// <summary>
        /// 印章图片（BASE64）
        /// </summary>
        public string data { get; set; }
    }
}
