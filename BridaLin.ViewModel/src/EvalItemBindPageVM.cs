using System.Collections.Generic;

namespace BridaLin.ViewModel
{

    /// <summary>
    /// 分部分项评审项 页码扫算和绑定信息。
    /// </summary>
    public class EvalItemBindPageVM
    {
        /// <summary>
        /// Page-binding state of one scored item for one bidder within a step.
        /// </summary>
        public string StepID { get; set; }
        public string ItemID { get; set; }
        public string ItemName { get; set; }
        public int IsCatalog { get; set; }

        ///  <summary>
        ///  是否为已绑定状态（可扫算、可修改状态）。
        ///  0：未绑定。
        ///  1：已绑定。
        ///          </summary>
        public int IsBind { get; set; }
        public string BidderID { get; set; }

        /// <summary>
        /// 0：扫算。
        /// 1：修改。
        ///  </summary>
        public int OperType { get; set; }

        public int StepType { get; set; }

        /// <summary>
        /// 绑定文件名称
        /// </summary>
        public string BindFileName { get; set; }

        /// <summary>
        /// 绑定文件类型
        /// 0.投标文件
        /// 1.技术标文件
        /// 2.商务文件
        /// 3.报价文件
        /// 4.其它文件
        /// </summary>
        public int BindFileType { get; set; }

        /// <summary>
        /// 当前分部分项绑定的页码
        /// </summary>
        public List<BindPagePointVM> lstBindPages { get; set; }
    }


}
