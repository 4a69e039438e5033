using System;
using BridaLin.Model;


namespace BridaLin.Model
{
    public class MultipleQuoteResponseModel
    {
        /// <summary>
        /// 报价响应Id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 多轮报价Id
        /// </summary>
        public string MultQuoteID { get; set; }
        /// <summary>
        /// 标段源Id
        /// </summary>
        public string SectionSourceID { get; set; }
        /// <summary>
        /// 可以同时提交报价
        /// </summary>
        public int IsPrePart { get; set; }
        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }
        /// <summary>
        /// 投标人Id
        /// </summary>
        public string BidderID { get; set; }
        /// <summary>
        /// 报价轮次
        /// </summary>
        public int OfferSort { get; set; }
        /// <summary>
        /// 报价单位
        /// </summary>
        public string OfferUnit { get; set; }
        /// <summary>
        /// 报价值
        /// </summary>
        public decimal OfferValue { get; set; }
        /// <summary>
        /// 文件内容
        /// </summary>
        public byte[] FileContent { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string QuoteFileName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 是否撤销
        /// </summary>
        public int IsRevert { get; set; }

        /// <summary>
        /// RevertTime is nullable and is expected to be set only for responses whose IsRevert is
        /// nonzero.
        /// </summary>
        public DateTime? RevertTime { get; set; }
    }
}
