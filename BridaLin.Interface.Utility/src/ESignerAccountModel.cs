using System.Collections.Generic;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// Input for ESignHandSign: one file in one flow, signed by every listed account in list order.
    /// </summary>
    public class ESignerAccountModel
    {
        /// <summary>
        /// 第三方业务流水号
        /// </summary>
        public string thirdOrderNo { get; set; }

        /// <summary>
        /// 文件id
        /// </summary>
        public string fileId { get; set; }

        /// <summary>
        /// 流程id
        /// </summary>
        public string flowId { get; set; }

        /// <summary>
        /// 签署人账户id列表
        /// </summary>
        public List<string> lstAccountId { get; set; }
    }
}
