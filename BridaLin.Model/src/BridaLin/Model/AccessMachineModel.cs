#region

using System;

#endregion

namespace BridaLin.Model
{
    /// <summary>
    /// Inherits PageDataView of itself, so one type serves as both the row and the paging result.
    /// IsEnable is an int here, while FtpMachineModel uses a bool for the same idea.
    /// </summary>
    public class AccessMachineModel : PageDataView<AccessMachineModel>
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
               
        /// <summary>
        /// 机器名
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public string SortNumber { get; set; }

        /// <summary>
        /// CPU唯一标识
        /// </summary>
        public string CPUID { get; set; }

        /// <summary>
        /// 硬盘唯一标识
        /// </summary>
        public string HardDisk { get; set; }

        /// <summary>
        /// MAC地址
        /// </summary>
        public string Mac { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        public string IntranetIpAddr { get; set; }

        /// <summary>
        /// 公网IP地址
        /// </summary>
        public string InternetIpAddr { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public int IsEnable { get; set; }

        /// <summary>
        /// 注册时间
        /// </summary>
        public DateTime RegisterTime { get; set; }
    }
}
