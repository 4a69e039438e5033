namespace BridaLin.Model
{
    /// <summary>
    /// 用户登录时计算机信息
    /// </summary>
    public class LoginAddrInfo
    {
        /// <summary>
        /// 登录地址ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 用户登录ID
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 机器码
        /// </summary>
        public string Mac { get; set; }

        /// <summary>
        /// 硬盘ID(获取本地硬盘的ID标识)
        /// </summary>
        public string HardDisk { get; set; }

        /// <summary>
        /// 外网IP(公网可识别的外部IP而不是穿透后的)
        /// 用途：根据IP定位用户所在的地址（结合互联网地图接口来实现，比如ThinkAddr）
        /// </summary>
        public string InternetIpAddr { get; set; }

        /// <summary>
        /// 内网IP
        /// 用途：知道了内网IP可以来直接ping内网（初步可判断内网IP存在）
        /// </summary>
        public string IntranetIpAddr { get; set; }

        /// <summary>
        /// 主机名称
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// CPU序列号
        /// </summary>
        public string CPU { get; set; }
    }
}
