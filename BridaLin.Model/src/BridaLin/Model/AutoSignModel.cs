namespace BridaLin.Model
{
    /// <summary>
    /// 自动签章数据表
    /// </summary>
    public class AutoSignModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectSourceID { get; set; }

        /// <summary>
        /// 数据类型 0是密封文件密封签名，1是开标一览表密封签名，2是开标一览表封面签名，3是CA签章，
        /// </summary>
        public int SignType { get; set; }

        /// <summary>
        /// 标段Id
        /// </summary>
        public string SectionSourceID { get; set; }

        /// <summary>
        /// 签章图片附件关联Id
        /// </summary>
        public string AttRelaID { get; set; }

        /// <summary>
        /// 签章附件路径
        /// </summary>
        public string AttPath { get; set; }

        /// <summary>
        /// 签章附件路径
        /// </summary>
        public string SignAttPath { get; set; }

        /// <summary>
        /// 文件范围ID
        /// </summary>
        public string LocationKey { get; set; }

        /// <summary>
        /// 知否已经签章,1表示已经签章 0表示未签章
        /// </summary>
        public int AutoSignStatus { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// FTP服务器关联Id
        /// </summary>
        public string FtpInfoRelaID { get; set; }

        /// <summary>
        /// 远程路径
        /// </summary>
        public string RemotePath { get; set; }

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderId { get; set; }
    }
}
