using System;
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 招标文件下载时用
    /// </summary>
    public class BiddingForms
    {
        /// <summary>
        /// 招标编号
        /// </summary>
        public string BiddingID { get; set; }

        /// <summary>
        /// 招标名称
        /// </summary>
        public string BiddingName { get; set; }

        /// <summary>
        /// 阶段  1：第一阶段，2：第二阶段
        /// </summary>
        public Int32 BiddingStage { get; set; }

        /// <summary>
        /// 章节下载列表
        /// </summary>
        public List<BidFileChapterVM> lstBidChapterVM { get; set; }
    }
}
