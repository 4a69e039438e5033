/// <summary>
/// 开启竞价
/// </summary>
namespace BridaLin.QueryDTO
{
    public class BiddingStateDto
    {
        /// <summary>
        /// Every member starts at 0. Hours, Minutes and Seconds are separate properties, and
        /// nothing in this class derives them from Duration.
        /// </summary>
        public int State { get; set; } = 0;
        public int Hours { get; set; } = 0;
        public int Minutes { get; set; } = 0;
        public int Seconds { get; set; } = 0;

        /// <summary>
        /// 持续时间
        /// </summary>
        public int Duration { get; set; } = 0;

        public int IsConfirm { get; set; } = 0;
    }
}
