using System;

namespace BridaLin.Model.Word
{
    /// <summary>
    /// 投标文件基本信息（BidInfo.xml）：投标人、标段、制作机器与文件版本
    /// </summary>
    [Serializable]
    public class BidInfo
    {
        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID { get; set; }

        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionid { get; set; }

        /// <summary>
        /// 生成时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// IP 地址
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 网卡 MAC
        /// </summary>
        public string MAC { get; set; }

        /// <summary>
        /// 硬盘、CPU、主板编号
        /// </summary>
        public string HDNumber { get; set; }

        /// <summary>
        /// 工具版本
        /// </summary>
        public string FileVersion { get; set; }

        /// <summary>
        /// 投标文件时间戳
        /// </summary>
        public string BidFileTimeStamp { get; set; }
    }
}
