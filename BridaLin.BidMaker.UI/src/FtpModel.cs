/*
 * Holds an FTP account name and password as settable string properties.
 */
namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// FTP实体类
    /// </summary>
    public class FtpModel
    {
        public string FtpAcc { get; set; }
        public string FtpPwd { get; set; }
    }
}
