namespace BridaLin.Model
{
    /// <summary>
    /// FTP服务器连接信息
    /// </summary>
    public class FtpConfigInfoModel
    {
        /// <summary>
        /// IP
        /// </summary>
        public string FtpHost { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord { get; set; }
    }
}
