namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 打印配置
    /// </summary>
    public class ReportConfigDto
    {
        /// <summary>
        /// 表格标签字体大小
        /// </summary>
        public double TitleFontSize { set; get; }
        /// <summary>
        /// 表格内容字体大小
        /// </summary>
        public double CellFontSize { set; get; }
        /// <summary>
        /// 行高
        /// </summary>
        public double TitleHight { set; get; }
        /// <summary>
        /// 一列宽度
        /// </summary>
        public double ItemWidth { set; get; }
        /// <summary>
        /// 一个单元格高度
        /// </summary>
        public double CellHight { set; get; }
        /// <summary>
        /// 签字字体大小
        /// </summary>
        public double SigninFontSize { set; get; }
        /// <summary>
        /// 最大投标方
        /// </summary>
        public int BidNum { set; get; }
        /// <summary>
        /// 打印份数
        /// </summary>
        public int Copies { set; get; }
        /// <summary>
        /// 最大层级
        /// </summary>
        public int MaxLeval { set; get; }
        /// <summary>
        /// 最大列数
        /// </summary>
        public int MaxColNum { set; get; }
    }
}
