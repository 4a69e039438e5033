/*
 * Combo-box entry with a shown text and a value; it shows (and formats) as its text.
 */
namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 下拉框选项
    /// </summary>
    public class CboItemEntity
    {
        /// <summary>
        /// 显示文字
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
