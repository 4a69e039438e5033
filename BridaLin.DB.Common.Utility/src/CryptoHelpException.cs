/*
 * An ApplicationException subtype that carries only a caller-supplied message.
 */
using System;
using CryptSharp;

namespace BridaLin.DB.Common.Utility
{
    /// <summary>
    /// 加密解密异常类
    /// </summary>
    public class CryptoHelpException : ApplicationException
    {
        public CryptoHelpException(string msg)
            : base(msg)
        { }
    }
}
