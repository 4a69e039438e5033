using System.Drawing;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 远程开标步骤按钮的显示内容：图标、步骤名、结果文字及其颜色
    /// </summary>
    public class RemoteOpenNodeImgLable
    {
        /// <summary>
        /// 步骤图标
        /// </summary>
        public Image ImageUrl { get; set; }

        /// <summary>
        /// 步骤名（如“1.在线签到”）
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// 步骤结果（如“已签到”）
        /// </summary>
        public string NodeResult { get; set; }

        /// <summary>
        /// 结果文字颜色
        /// </summary>
        public Color NodeResultColor { get; set; }
    }
}
