// 替身（stand-in）的共用部分：代替 USB 证书锁（CA 锁）本身。设备不重建，改为读取本目录下的软件证书：
// user.crt（证书，不需 PIN 即可读取，如同从锁里读证书）与 user.p12（证书和私钥，以 PIN 保护）。
// 这些文件是用 openssl 一次性生成的测试证书（测试 CA ca.crt 签发，RSA 2048，PIN 为 123456），
// 由 CertificateLib、AxCMSCOMLib、CryptoKitLib、CaLibLib 各 stand-in 链接编译并复制到输出目录的 cakey 子目录。
// 可用环境变量 CAKEY_DIR 指向别的证书目录；目录里没有证书即等同于“未插锁”。
// 需要私钥而调用方没有给 PIN 时（驱动自己弹 PIN 框的场合），先取环境变量 CAKEY_PIN，没有再弹出 PIN 输入框；
// PIN 错误一律拒绝。加解密用 BouncyCastle.Cryptography 的 CMS 数字信封（EnvelopedData）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;

namespace SoftCaKeyShared
{
    /// <summary>
    /// 软件证书锁中的一张证书（公钥证书 + 以 PIN 保护的私钥文件）
    /// </summary>
    internal sealed class SoftCert
    {
        public X509Certificate Cert;
        public string P12Path;
    }

    /// <summary>
    /// 软件证书锁
    /// </summary>
    internal static class SoftCaKey
    {
        /// <summary>
        /// 设备错误码（取 SKF 接口的含义）
        /// </summary>
        public const int ErrDeviceNotFound = 0x0A000023;
        public const int ErrPinIncorrect = 0x0A000024;
        public const int ErrNotLoggedIn = 0x0A00002D;
        public const int ErrData = 0x0A000010;

        /// <summary>
        /// 证书目录
        /// </summary>
        public static string Dir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("CAKEY_DIR");
                if (!string.IsNullOrEmpty(dir))
                {
                    return dir;
                }
                dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cakey");
                if (Directory.Exists(dir))
                {
                    return dir;
                }
                return Path.Combine(Path.GetDirectoryName(new Uri(typeof(SoftCaKey).Assembly.CodeBase).LocalPath), "cakey");
            }
        }

        /// <summary>
        /// 枚举锁里的证书（有同名 .p12 私钥文件的 .crt）
        /// </summary>
        public static List<SoftCert> Enumerate()
        {
            var list = new List<SoftCert>();
            string dir = Dir;
            if (!Directory.Exists(dir))
            {
                return list;
            }
            foreach (string crt in Directory.GetFiles(dir, "*.crt").OrderBy(f => f, StringComparer.Ordinal))
            {
                string p12 = Path.ChangeExtension(crt, ".p12");
                if (File.Exists(p12))
                {
                    list.Add(new SoftCert { Cert = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(crt)), P12Path = p12 });
                }
            }
            return list;
        }

        /// <summary>
        /// 用 PIN 打开私钥；PIN 错误返回 null
        /// </summary>
        public static AsymmetricKeyParameter OpenKey(SoftCert cert, string pin)
        {
            if (cert == null || pin == null)
            {
                return null;
            }
            var store = new Pkcs12StoreBuilder().Build();
            try
            {
                using (FileStream fs = File.OpenRead(cert.P12Path))
                {
                    store.Load(fs, pin.ToCharArray());
                }
            }
            catch (IOException)
            {
                return null;
            }
            foreach (string alias in store.Aliases)
            {
                if (store.IsKeyEntry(alias))
                {
                    return store.GetKey(alias).Key;
                }
            }
            return null;
        }

        /// <summary>
        /// 调用方没给 PIN 时取 PIN（环境变量 CAKEY_PIN，否则弹框）；取消返回 null
        /// </summary>
        public static string AskPin()
        {
            string pin = Environment.GetEnvironmentVariable("CAKEY_PIN");
            if (pin != null)
            {
                return pin;
            }
            using (var form = new System.Windows.Forms.Form())
            {
                var box = new System.Windows.Forms.TextBox { UseSystemPasswordChar = true, Left = 10, Top = 10, Width = 200 };
                var ok = new System.Windows.Forms.Button { Text = "确定", Left = 10, Top = 40, DialogResult = System.Windows.Forms.DialogResult.OK };
                var cancel = new System.Windows.Forms.Button { Text = "取消", Left = 110, Top = 40, DialogResult = System.Windows.Forms.DialogResult.Cancel };
                form.Text = "请输入证书 PIN 码";
                form.ClientSize = new System.Drawing.Size(220, 75);
                form.Controls.AddRange(new System.Windows.Forms.Control[] { box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == System.Windows.Forms.DialogResult.OK ? box.Text : null;
            }
        }

        /// <summary>
        /// 做数字信封，返回 DER 字节
        /// </summary>
        public static byte[] Envelope(byte[] data, X509Certificate cert, string algorithmOid)
        {
            var gen = new CmsEnvelopedDataGenerator();
            gen.AddKeyTransRecipient(cert);
            return gen.Generate(new CmsProcessableByteArray(data), algorithmOid).GetEncoded();
        }

        /// <summary>
        /// 拆数字信封；不是发给该证书的信封或数据错误时抛 CmsException
        /// </summary>
        public static byte[] OpenEnvelope(byte[] envelope, X509Certificate cert, AsymmetricKeyParameter key)
        {
            var env = new CmsEnvelopedData(envelope);
            RecipientInformation ri = env.GetRecipientInfos().GetFirstRecipient(new RecipientID { Issuer = cert.IssuerDN, SerialNumber = cert.SerialNumber });
            if (ri == null)
            {
                throw new CmsException("信封不是发给本证书的");
            }
            return ri.GetContent(key);
        }

        /// <summary>
        /// 证书时间的文本（本地时间）
        /// </summary>
        public static string FormatTime(DateTime utc)
        {
            return utc.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// DN 文本（CN 在前）
        /// </summary>
        public static string Dn(X509Name name)
        {
            return name.ToString(true, X509Name.DefaultSymbols);
        }

        /// <summary>
        /// 证书 DER 的 Base64
        /// </summary>
        public static string Content(X509Certificate cert)
        {
            return Convert.ToBase64String(cert.GetEncoded());
        }

        /// <summary>
        /// 证书里的第一个 CN
        /// </summary>
        public static string CommonName(X509Certificate cert)
        {
            var values = cert.SubjectDN.GetValueList(X509Name.CN);
            return values.Count > 0 ? values[0].ToString() : string.Empty;
        }

        /// <summary>
        /// 序列号（十六进制大写）
        /// </summary>
        public static string Serial(X509Certificate cert)
        {
            return cert.SerialNumber.ToString(16).ToUpperInvariant();
        }

        /// <summary>
        /// 解析 Base64 或 PEM 的证书文本
        /// </summary>
        public static X509Certificate ParseCert(string text)
        {
            if (text.Contains("-----BEGIN"))
            {
                return new X509CertificateParser().ReadCertificate(Encoding.ASCII.GetBytes(text));
            }
            return new X509CertificateParser().ReadCertificate(Convert.FromBase64String(text));
        }
    }
}
