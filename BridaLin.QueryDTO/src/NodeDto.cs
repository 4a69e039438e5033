/*
 * BidNodeDto pairs a bid section ID with a source ID as strings. SystemNodeDto records one system
 * step for a section: the section, the step template, the node itself, a synchronised flag that
 * defaults to false, and separate failure and finish reason texts.
 */
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class BidNodeDto
    {
        public string bidsectionid { get; set; }

        public string sourceid { get; set; }
    }

    //记录的系统节点
    public class SystemNodeDto
    {
        /// <summary>
        /// 标段视图对象
        /// </summary>
        public BidSectionVM bidSectionVM { get; set; }

        /// <summary>
        /// 系统环节模板对象
        /// </summary>
        public SystemNodeTemplateVM systemNodeTemplateVM { get; set; }

        /// <summary>
        /// 是否同步
        /// </summary>
        public bool IsSynchronous { get; set; }

        /// <summary>
        /// 系统节点视图
        /// </summary>
        public SystemNodeVM systemNode { get; set; }

        /// <summary>
        /// 失败原因
        /// </summary>
        public string FailReason { get; set; }
        /// <summary>
        /// 完成原因
        /// </summary>
        public string FinishReason { get; set; }
    }
}
