// 替身（stand-in）：代替 CaLibLib（CA 证书枚举与文件加解密 COM 库），只声明代码调用的成员。
// 证书锁不重建：证书与以 PIN 保护的私钥取自 stubs/CaKey 中用 openssl 一次生成的软件证书（见 SoftCaKey.cs）。
// 文件加密用锁里证书的公钥做 CMS 数字信封（BouncyCastle），解密要私钥：像驱动一样另取 PIN（环境变量 CAKEY_PIN
// 或弹框），PIN 错误则失败。返回值 0 为成功。
using System;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using SoftCaKeyShared;

namespace CaLibLib
{
    /// <summary>
    /// CA 证书
    /// </summary>
    public interface CACertificate
    {
        /// <summary>
        /// 证书类型；本替身只记录
        /// </summary>
        int CertType { get; set; }

        /// <summary>
        /// gtEnumAllCerts 得到的各证书 CN（以 | 分隔）
        /// </summary>
        string CertsCN { get; }

        /// <summary>
        /// gtGetCertInfo 得到的信息
        /// </summary>
        string CertInfo { get; }

        /// <summary>
        /// 枚举锁里的全部证书
        /// </summary>
        uint gtEnumAllCerts();

        /// <summary>
        /// 取第一张证书的信息项（7 为序列号）
        /// </summary>
        uint gtGetCertInfo(int item);
    }

    /// <summary>
    /// 可创建的 CA 证书类
    /// </summary>
    public class CACertificateClass : CACertificate
    {
        public int CertType { get; set; }

        public string CertsCN { get; private set; }

        public string CertInfo { get; private set; }

        public uint gtEnumAllCerts()
        {
            var certs = SoftCaKey.Enumerate();
            CertsCN = string.Join("|", certs.Select(c => SoftCaKey.CommonName(c.Cert)));
            return certs.Count == 0 ? (uint)SoftCaKey.ErrDeviceNotFound : 0;
        }

        public uint gtGetCertInfo(int item)
        {
            CertInfo = string.Empty;
            var certs = SoftCaKey.Enumerate();
            if (certs.Count == 0)
            {
                return (uint)SoftCaKey.ErrDeviceNotFound;
            }
            if (item != 7)
            {
                return (uint)SoftCaKey.ErrData;
            }
            CertInfo = SoftCaKey.Serial(certs[0].Cert);
            return 0;
        }
    }

    /// <summary>
    /// 文件加解密
    /// </summary>
    public interface ICACrypt
    {
        uint gtEncryptFile(string inFile, string outFile);

        uint gtDecryptFile(string inFile, string outFile);
    }

    /// <summary>
    /// 可创建的文件加解密类
    /// </summary>
    public class CACryptClass : ICACrypt
    {
        /// <summary>
        /// 用锁里证书的公钥把文件做成数字信封
        /// </summary>
        public uint gtEncryptFile(string inFile, string outFile)
        {
            var certs = SoftCaKey.Enumerate();
            if (certs.Count == 0)
            {
                return (uint)SoftCaKey.ErrDeviceNotFound;
            }
            try
            {
                File.WriteAllBytes(outFile, SoftCaKey.Envelope(File.ReadAllBytes(inFile), certs[0].Cert, CmsEnvelopedGenerator.Aes128Cbc));
                return 0;
            }
            catch (Exception)
            {
                return (uint)SoftCaKey.ErrData;
            }
        }

        /// <summary>
        /// 用锁里证书的私钥解开文件信封
        /// </summary>
        public uint gtDecryptFile(string inFile, string outFile)
        {
            var certs = SoftCaKey.Enumerate();
            if (certs.Count == 0)
            {
                return (uint)SoftCaKey.ErrDeviceNotFound;
            }
            AsymmetricKeyParameter key = SoftCaKey.OpenKey(certs[0], SoftCaKey.AskPin());
            if (key == null)
            {
                return (uint)SoftCaKey.ErrPinIncorrect;
            }
            try
            {
                File.WriteAllBytes(outFile, SoftCaKey.OpenEnvelope(File.ReadAllBytes(inFile), certs[0].Cert, key));
                return 0;
            }
            catch (Exception)
            {
                return (uint)SoftCaKey.ErrData;
            }
        }
    }
}
