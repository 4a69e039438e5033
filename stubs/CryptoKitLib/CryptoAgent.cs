// 替身（stand-in）：代替 CryptoKitLib（经 CSP 使用 USB 证书锁做 CMS 数字信封的 COM 库），只声明代码调用的成员。
// 证书锁不重建：证书与以 PIN 保护的私钥取自 stubs/CaKey 中用 openssl 一次生成的软件证书（见 SoftCaKey.cs）；
// certPath 为空时用锁里的证书，否则读该路径的证书文件（旁边的同名 .p12 为私钥）。信封用 BouncyCastle 真实加解密。
// 拆信封需要私钥：certPin 为空时像 CSP 一样另取 PIN（环境变量 CAKEY_PIN 或弹框），PIN 错误则失败。
// 与 COM 一样，失败时抛出 COMException，说明由 GetLastErrorDesc 取得。
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.X509;
using SoftCaKeyShared;

namespace CryptoKitLib
{
    /// <summary>
    /// 数字信封代理
    /// </summary>
    public class CryptoAgentClass
    {
        private SoftCert cert;
        private string pin;
        private AsymmetricKeyParameter key;
        private string lastError = string.Empty;

        /// <summary>
        /// 选定加密证书
        /// </summary>
        public bool SelectEncryptCertificate(string certPath, string certPin, string certOid, string cspName)
        {
            cert = null;
            key = null;
            pin = string.IsNullOrEmpty(certPin) ? null : certPin;
            if (!string.IsNullOrEmpty(certPath))
            {
                if (!File.Exists(certPath))
                {
                    return Fail("证书文件不存在：" + certPath);
                }
                cert = new SoftCert { Cert = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(certPath)), P12Path = Path.ChangeExtension(certPath, ".p12") };
                return true;
            }
            var certs = SoftCaKey.Enumerate();
            if (certs.Count == 0)
            {
                return Fail("未找到证书，请插入证书设备");
            }
            cert = certs[0];
            return true;
        }

        /// <summary>
        /// 取选定证书的信息项（SerialNumber、SignAlgorithm、CertTimeFrom、CertTimeOut、SubjectDN、IssuerDN、CertContent）
        /// </summary>
        public string GetEncryptCertInfo(string name)
        {
            Need();
            X509Certificate c = cert.Cert;
            switch (name)
            {
                case "SerialNumber":
                    return SoftCaKey.Serial(c);
                case "SignAlgorithm":
                    return c.SigAlgName;
                case "CertTimeFrom":
                    return SoftCaKey.FormatTime(c.NotBefore);
                case "CertTimeOut":
                    return SoftCaKey.FormatTime(c.NotAfter);
                case "SubjectDN":
                    return SoftCaKey.Dn(c.SubjectDN);
                case "IssuerDN":
                    return SoftCaKey.Dn(c.IssuerDN);
                case "CertContent":
                    return SoftCaKey.Content(c);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 用选定证书做数字信封（原文按 UTF-8），返回 Base64；algorithm 为 3DES、AES128 或 AES256
        /// </summary>
        public string EncryptMsgCMSEnvelope(string source, string algorithm)
        {
            Need();
            string oid;
            switch ((algorithm ?? string.Empty).ToUpperInvariant())
            {
                case "3DES":
                    oid = CmsEnvelopedGenerator.DesEde3Cbc;
                    break;
                case "AES":
                case "AES128":
                    oid = CmsEnvelopedGenerator.Aes128Cbc;
                    break;
                case "AES256":
                    oid = CmsEnvelopedGenerator.Aes256Cbc;
                    break;
                default:
                    throw Error("不支持的对称算法：" + algorithm);
            }
            return Convert.ToBase64String(SoftCaKey.Envelope(Encoding.UTF8.GetBytes(source), cert.Cert, oid));
        }

        /// <summary>
        /// 用选定证书的私钥拆数字信封（Base64），返回原文
        /// </summary>
        public string DecryptMsgCMSEnvelope(string envelope, string cspName)
        {
            Need();
            if (key == null)
            {
                key = SoftCaKey.OpenKey(cert, pin ?? SoftCaKey.AskPin());
                if (key == null)
                {
                    throw Error("证书PIN码不正确或未输入");
                }
            }
            try
            {
                return Encoding.UTF8.GetString(SoftCaKey.OpenEnvelope(Convert.FromBase64String(envelope), cert.Cert, key));
            }
            catch (Exception ex)
            {
                throw Error("解密数字信封失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 最近一次错误说明
        /// </summary>
        public string GetLastErrorDesc()
        {
            return lastError;
        }

        private void Need()
        {
            if (cert == null)
            {
                throw Error("未选择证书");
            }
        }

        private bool Fail(string text)
        {
            lastError = text;
            return false;
        }

        private COMException Error(string text)
        {
            lastError = text;
            return new COMException(text);
        }
    }
}
