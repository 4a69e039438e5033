using CSharp.SkinControls;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 带水印提示的文本框（文本为空时显示 WaterText）
    /// </summary>
    public class ucWaterTextBox : SWaterTextBox
    {
        /// <summary>
        /// 水印提示文字
        /// </summary>
        public string WaterText
        {
            get { return EmptyTextTip; }
            set { EmptyTextTip = value; }
        }
    }
}
