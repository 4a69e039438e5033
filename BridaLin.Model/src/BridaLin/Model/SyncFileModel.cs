using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// 用于存放从表TZ_SyncFile提取出来的需要同步的项目信息
    /// </summary>
    public class SyncFileModel
    {
        /// <summary>
        /// 表ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 外部项目ID
        /// </summary>
        public string TendProjectID { get; set; }

        /// <summary>
        /// 需要同步的文件
        /// </summary>
        public string AttPath { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        public double FileSize { get; set; }

        /// <summary>
        /// 文件的MD5值
        /// </summary>
        public string MD5 { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 同步状态
        /// </summary>
        public int SyncStatus { get; set; }

        /// <summary>
        /// 同步时间
        /// </summary>
        public DateTime SyncTime { get; set; }

        /// <summary>
        /// 代理机构ID（委托机构ID）
        /// </summary>
        public string AgencyID { get; set; }

        /// <summary>
        /// 同步的目标FTP机器ID
        /// </summary>
        public string MachineID { get; set; }

        /// <summary>
        /// 是否属于特定签章项目，0表示不是，1表示是
        /// </summary>
        public int IsHFSZProject { get; set; }

        /// <summary>
        /// 需要同步的FTP机器列表
        /// </summary>
        public List<FtpMachineModel> lstMachine { get; set; }
    }
}
