/*
 * Settings for choosing which bidders go on after pricing: either select all, or a min/max pair
 * and two X/Y level pairs.
 */
namespace BridaLin.Model
{
    /// <summary>
    /// 入围投标单位
    /// </summary>
    public class SceeningBidderModel
    {
        /// <summary>
        /// 是否全选（报价进入下轮评审的投标单位）
        /// </summary>
        public bool IsSelectAll { get; set; }

        /// <summary>
        /// Min, Max and the level X/Y values are plain ints that default to 0 when not set.
        /// </summary>
        public int Min { get; set; }
        public int Max { get; set; }
        public int Level2_X { get; set; }
        public int Level2_Y { get; set; }
        public int Level3_X { get; set; }
        public int Level3_Y { get; set; }
    }
}
