using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 通用属性返回Dto
    /// </summary>
    public class ReturnDto
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 投标文件解密返回集
        /// </summary>
        public List<BidFileDecryptResultDto> lstBidFileDecryptResult = new List<BidFileDecryptResultDto>();
    }
}
