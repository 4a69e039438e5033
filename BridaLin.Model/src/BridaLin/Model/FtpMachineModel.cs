namespace BridaLin.Model
{
    /// <summary>
    /// FTP机器的配置数据表
    /// </summary>
    public class FtpMachineModel
    {
        /// <summary>
        ///机器ID
        /// </summary>
        public string MachineID { get; set; }

        /// <summary>
        /// Ftp地址
        /// </summary>
        public string FtpAddr { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsEnable { get; set; }
    }
}
