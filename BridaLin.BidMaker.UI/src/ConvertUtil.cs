namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 单位换算
    /// </summary>
    public static class ConvertUtil
    {
        /// <summary>
        /// 像素换算为磅（1 磅 = 1/72 英寸）
        /// </summary>
        /// <param name="pixels">像素数</param>
        /// <param name="resolution">分辨率（每英寸像素数）</param>
        public static double PixelToPoint(int pixels, float resolution)
        {
            return pixels * 72.0 / resolution;
        }
    }
}
