namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Address and control port of the file transfer service.
    /// </summary>
    public class FileTransferServerInfoDto
    {
        /// <summary>
        /// 文件传输服务范围
        /// </summary>
        public string IPAddaress { get; set; }
        /// <summary>
        ///控制服务端口
        /// </summary>
        public int Port { get; set; }

    }
}
