// 替身（stand-in）：代替 AxCMSCOMLib.AxCMSCOM（CMS 数字信封 ActiveX 控件的 AxHost 包装）。
// Mono 下 AxHost 不能建窗口，故本替身派生自 UserControl，只声明代码调用的成员。
// 控件背后的 USB 证书锁不重建：证书与以 PIN 保护的私钥取自 stubs/CaKey 中用 openssl 一次生成的软件证书
// （见 SoftCaKey.cs）。SetPasswd 用口令打开私钥（口令错则返回 false），Decrypt 用 BouncyCastle 真实拆 CMS 数字信封。
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Org.BouncyCastle.Crypto;
using SoftCaKeyShared;

namespace AxCMSCOMLib
{
    /// <summary>
    /// CMS 数字信封控件
    /// </summary>
    public class AxCMSCOM : UserControl, ISupportInitialize
    {
        private SoftCert cert;
        private AsymmetricKeyParameter key;
        private int errorCode;

        /// <summary>
        /// 控件保存的状态（来自窗体资源）；本替身只记录
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// 最近一次错误码
        /// </summary>
        public int ErrorCode
        {
            get { return errorCode; }
        }

        /// <summary>
        /// 最近一次 Decrypt 的明文（UTF-8 文本）
        /// </summary>
        public string DecryptedData { get; private set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// 登录证书锁：用口令打开私钥；口令错误返回 false
        /// </summary>
        public bool SetPasswd(string szInterface, string szPasswd, int lCKType)
        {
            key = null;
            var certs = SoftCaKey.Enumerate();
            if (certs.Count == 0)
            {
                errorCode = SoftCaKey.ErrDeviceNotFound;
                return false;
            }
            cert = certs[0];
            key = SoftCaKey.OpenKey(cert, szPasswd);
            errorCode = key == null ? SoftCaKey.ErrPinIncorrect : 0;
            return key != null;
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        public bool ClearPasswd()
        {
            key = null;
            errorCode = 0;
            return true;
        }

        /// <summary>
        /// 拆数字信封（Base64），明文放入 DecryptedData
        /// </summary>
        public bool Decrypt(string EncryptedData)
        {
            DecryptedData = string.Empty;
            if (key == null)
            {
                errorCode = SoftCaKey.ErrNotLoggedIn;
                return false;
            }
            try
            {
                DecryptedData = Encoding.UTF8.GetString(SoftCaKey.OpenEnvelope(Convert.FromBase64String(EncryptedData), cert.Cert, key));
                errorCode = 0;
                return true;
            }
            catch (Exception)
            {
                errorCode = SoftCaKey.ErrData;
                return false;
            }
        }

        /// <summary>
        /// 取锁里的证书（DER 的 Base64）；锁里只有一张兼作签名与加密的证书，CertType 不区分
        /// </summary>
        public string GetCertEx(short CertType)
        {
            var certs = SoftCaKey.Enumerate();
            if (certs.Count == 0)
            {
                errorCode = SoftCaKey.ErrDeviceNotFound;
                return string.Empty;
            }
            errorCode = 0;
            return SoftCaKey.Content((cert ?? certs[0]).Cert);
        }

        /// <summary>
        /// 取证书信息项；本替身实现代码用到的 3042（有效期止，本地时间文本），其它项返回空串
        /// </summary>
        public string GetCertInfo(string szCertPem, int lItem, string szExOid)
        {
            try
            {
                var c = SoftCaKey.ParseCert(szCertPem);
                if (lItem == 3042)
                {
                    errorCode = 0;
                    return SoftCaKey.FormatTime(c.NotAfter);
                }
            }
            catch (Exception)
            {
            }
            errorCode = SoftCaKey.ErrData;
            return string.Empty;
        }

        /// <summary>
        /// 错误码的说明
        /// </summary>
        public string GetLastErrorInfo(int errorid)
        {
            switch (errorid)
            {
                case 0:
                    return "成功";
                case SoftCaKey.ErrDeviceNotFound:
                    return "未找到证书设备，请插入CA锁";
                case SoftCaKey.ErrPinIncorrect:
                    return "证书口令不正确";
                case SoftCaKey.ErrNotLoggedIn:
                    return "未登录证书设备，请先输入口令";
                case SoftCaKey.ErrData:
                    return "数据错误或不是本证书的数据";
                default:
                    return "未知错误：" + errorid;
            }
        }
    }
}
