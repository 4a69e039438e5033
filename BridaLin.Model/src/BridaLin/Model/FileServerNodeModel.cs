using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 文件节点数据表交互对象
    /// </summary>
    public class FileServerNodeModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// FTP类型，0表示FTP，1表示阿里云
        /// </summary>
        public int ftp_type { get; set; }

        /// <summary>
        /// 节点所属企业Id或ca的organCode
        /// </summary>
        public string enterprise_id { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string node_name { get; set; }

        /// <summary>
        /// 节点Url
        /// </summary>
        public string node_url { get; set; }

        /// <summary>
        /// 启用状态，0关闭，1开启
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 节点解密服务IP
        /// </summary>
        public string node_ip { get; set; }

        /// <summary>
        /// 节点Code
        /// </summary>
        public string node_code { get; set; }

        /// <summary>
        /// 节点备注
        /// </summary>
        public string remark { get; set; }
    }

    /// <summary>
    /// 解密节点记录
    /// </summary>
    public class FileServerNodeRecordModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid id { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        public string sectionsource_id { get; set; }

        /// <summary>
        /// 节点ID
        /// </summary>
        public Guid node_id { get; set; }

        /// <summary>
        /// 解密节点接收文件成功后累加
        /// </summary>
        public int storage_count { get; set; }
    }

    public class FTPAliYunNodeModel
    {
        /// <summary>
        /// FTP类型，0表示FTP，1表示阿里云
        /// </summary>
        public int FtpType { get; set; }

        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 文件服务器地址
        /// </summary>
        public string FtpAddress { get; set; }

        /// <summary>
        /// 解密服务地址
        /// </summary>
        public string DecryptionServiceUrl { get; set; }
    }
}
