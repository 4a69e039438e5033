// 替身（stand-in）：代替证书锁读号 ActiveX 控件本身（OcxToFennerel）。锁号取自 stubs/CaKey 的软件证书锁：
// 锁里第一张证书的序列号（十六进制大写）；锁里没有证书（未插锁）时为空串。代码只调用 ReadSerial。
using System;
using System.Collections.Generic;
using SoftCaKeyShared;

namespace OCXTOCHENLib
{
    /// <summary>
    /// 证书锁读号控件（软件证书锁）
    /// </summary>
    public class SoftOcxToFennerel : _DOcxToFennerel
    {
        /// <summary>
        /// 读取锁号
        /// </summary>
        public string ReadSerial(int prmUserType)
        {
            List<SoftCert> certs = SoftCaKey.Enumerate();
            return certs.Count > 0 ? SoftCaKey.Serial(certs[0].Cert) : string.Empty;
        }

        public string ReadSealInfo()
        {
            throw new NotSupportedException("ReadSealInfo");
        }

        public string ReadInfoByType(string infoType)
        {
            throw new NotSupportedException("ReadInfoByType");
        }

        public string XSReadVersionInfo()
        {
            throw new NotSupportedException("XSReadVersionInfo");
        }

        public int XSSetKeyList(string strKeyList)
        {
            throw new NotSupportedException("XSSetKeyList");
        }

        public void XSClearList()
        {
            throw new NotSupportedException("XSClearList");
        }

        public string XSReadLineTime(short nIndex)
        {
            throw new NotSupportedException("XSReadLineTime");
        }

        public void XSAddAboutLicense(string strLicense)
        {
            throw new NotSupportedException("XSAddAboutLicense");
        }

        public void AboutBox()
        {
            throw new NotSupportedException("AboutBox");
        }
    }
}
