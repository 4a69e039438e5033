/*
 * Exception carrying a message for digital-certificate failures; it adds nothing beyond the
 * message.
 */
using System;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 数字证书异常类 
    /// </summary>
    [Serializable]
    public class CryptoHelpException : ApplicationException
    {
        public CryptoHelpException(string msg):base(msg)
        { 
        }
    }
}
