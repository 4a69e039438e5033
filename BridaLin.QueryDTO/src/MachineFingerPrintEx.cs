namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 机器指纹数据交换
    /// </summary>
    public class MachineFingerPrintEx
    {
        /// <summary>
        /// CPUID
        /// </summary>
        public string CpuID { get; set; }

        /// <summary>
        /// MAC地址
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// 硬盘序列号
        /// </summary>
        public string DiskID { get; set; }

        /// <summary>
        /// 主板序列号
        /// </summary>
        public string MotherboardNumber { get; set; }
        /// <summary>
        /// 唯一标识符
        /// </summary>
        public string Identifier { get; set; }
        /// <summary>
        /// IP地址
        /// </summary>
        public string IpAddr { get; set; }
        /// <summary>
        /// 局域网IPV4
        /// </summary>
        public string InterNetwork { get; set; }

        /// <summary>
        /// 登录时计算机名称
        /// </summary>
        public string MachineName { get; set; }
    }
}
