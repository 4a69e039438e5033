using System;

namespace BridaLin.Model.Word
{
    /// <summary>
    /// 开标一览表数据项及投标人填写的值
    /// </summary>
    [Serializable]
    public class BidItemValue
    {
        /// <summary>
        /// 开标数据项
        /// </summary>
        public BidItem OpenBidItem { get; set; }

        /// <summary>
        /// 填写的值
        /// </summary>
        public string Value { get; set; }
    }
}
