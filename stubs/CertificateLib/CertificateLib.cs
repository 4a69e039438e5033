// 替身（stand-in）：代替 CertificateLib（USB 证书锁的证书集合/证书 COM 库）。
// 只声明代码调用的成员。证书锁本身不重建：证书与以 PIN 保护的私钥取自 stubs/CaKey 里用 openssl 一次生成的
// 软件证书（见 SoftCaKey.cs），ProviderModuleName（SKF 驱动模块）与 CryptoInterface 只记录不使用。
// PublicEncrypt/PrivateDecrypt 用 BouncyCastle 的 CMS 数字信封真实加解密；VerifyUserPin 用 PIN 打开私钥，PIN 错则拒绝。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using SoftCaKeyShared;

namespace CertificateLib
{
    /// <summary>
    /// 证书集合（按密钥用途筛选锁里的证书）
    /// </summary>
    public class CertificateCollectionX
    {
        private List<CertificateX> items = new List<CertificateX>();

        /// <summary>
        /// 密码接口类型（3 为 SKF）；本替身只记录
        /// </summary>
        public int CryptoInterface { get; set; }

        /// <summary>
        /// 设备驱动模块名；本替身只记录
        /// </summary>
        public string ProviderModuleName { get; set; }

        /// <summary>
        /// 密钥用途筛选（X509 KeyUsage 位：16 数据加密，32 密钥加密，128 数字签名）；0 不筛选
        /// </summary>
        public int CF_KeyUsage { get; set; }

        /// <summary>
        /// 已校验 PIN 后打开的私钥（按证书）
        /// </summary>
        internal Dictionary<SoftCert, AsymmetricKeyParameter> Keys = new Dictionary<SoftCert, AsymmetricKeyParameter>();

        /// <summary>
        /// 读取锁里的证书，返回符合筛选的张数
        /// </summary>
        public int Load()
        {
            items = new List<CertificateX>();
            foreach (SoftCert cert in SoftCaKey.Enumerate())
            {
                if (CF_KeyUsage == 0 || (KeyUsageBits(cert) & CF_KeyUsage) != 0)
                {
                    items.Add(new CertificateX(this, cert));
                }
            }
            return items.Count;
        }

        /// <summary>
        /// 取第 index 张证书
        /// </summary>
        public CertificateX GetAt(int index)
        {
            return items[index];
        }

        /// <summary>
        /// 弹出证书选择框；取消返回 null
        /// </summary>
        public CertificateX SelectCertificateDialog()
        {
            using (var form = new Form())
            {
                var list = new ListBox { Dock = DockStyle.Fill };
                var ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                foreach (CertificateX item in items)
                {
                    list.Items.Add(item.Subject + " (" + item.NotAfterSystemTime + ")");
                }
                form.Text = "请选择证书";
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog() != DialogResult.OK || list.SelectedIndex < 0)
                {
                    return null;
                }
                return items[list.SelectedIndex];
            }
        }

        /// <summary>
        /// 校验用户 PIN：0 为正确，否则为错误码
        /// </summary>
        public int VerifyUserPin(string pin)
        {
            if (items.Count == 0)
            {
                return SoftCaKey.ErrDeviceNotFound;
            }
            foreach (CertificateX item in items)
            {
                AsymmetricKeyParameter key = SoftCaKey.OpenKey(item.Soft, pin);
                if (key == null)
                {
                    Keys.Clear();
                    return SoftCaKey.ErrPinIncorrect;
                }
                Keys[item.Soft] = key;
            }
            return 0;
        }

        private static int KeyUsageBits(SoftCert cert)
        {
            bool[] ku = cert.Cert.GetKeyUsage();
            if (ku == null)
            {
                return 0xFF;
            }
            int bits = 0;
            for (int i = 0; i < 8 && i < ku.Length; i++)
            {
                if (ku[i])
                {
                    bits |= 0x80 >> i;
                }
            }
            return bits;
        }
    }

    /// <summary>
    /// 可创建的证书集合类（COM coclass）
    /// </summary>
    public class CertificateCollectionXClass : CertificateCollectionX
    {
    }

    /// <summary>
    /// 锁里的一张证书
    /// </summary>
    public class CertificateX
    {
        private readonly CertificateCollectionX owner;

        internal CertificateX(CertificateCollectionX owner, SoftCert soft)
        {
            this.owner = owner;
            Soft = soft;
        }

        internal SoftCert Soft { get; private set; }

        internal string Subject
        {
            get { return SoftCaKey.Dn(Soft.Cert.SubjectDN); }
        }

        /// <summary>
        /// 颁发者 DN
        /// </summary>
        public string Issuer
        {
            get { return SoftCaKey.Dn(Soft.Cert.IssuerDN); }
        }

        /// <summary>
        /// 有效期起（本地时间文本）
        /// </summary>
        public string NotBeforeSystemTime
        {
            get { return SoftCaKey.FormatTime(Soft.Cert.NotBefore); }
        }

        /// <summary>
        /// 有效期止（本地时间文本）
        /// </summary>
        public string NotAfterSystemTime
        {
            get { return SoftCaKey.FormatTime(Soft.Cert.NotAfter); }
        }

        /// <summary>
        /// 证书内容（DER 的 Base64）
        /// </summary>
        public string Content
        {
            get { return SoftCaKey.Content(Soft.Cert); }
        }

        /// <summary>
        /// 最近一次错误码
        /// </summary>
        public int LastError { get; private set; }

        /// <summary>
        /// 最近一次错误说明
        /// </summary>
        public string ErrorString { get; private set; }

        /// <summary>
        /// 用证书公钥加密文本（UTF-8），返回数字信封的 Base64；失败返回空串
        /// </summary>
        public string PublicEncrypt(string text)
        {
            SetError(0, string.Empty);
            try
            {
                return Convert.ToBase64String(SoftCaKey.Envelope(Encoding.UTF8.GetBytes(text), Soft.Cert, CmsEnvelopedGenerator.Aes128Cbc));
            }
            catch (Exception ex)
            {
                SetError(SoftCaKey.ErrData, "加密失败：" + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// 用私钥解开数字信封（Base64），返回明文字节的 Base64；需先 VerifyUserPin；失败返回空串
        /// </summary>
        public string PrivateDecrypt(string envelope)
        {
            SetError(0, string.Empty);
            AsymmetricKeyParameter key;
            if (!owner.Keys.TryGetValue(Soft, out key))
            {
                SetError(SoftCaKey.ErrNotLoggedIn, "用户未登录，请先校验证书PIN码");
                return string.Empty;
            }
            try
            {
                return Convert.ToBase64String(SoftCaKey.OpenEnvelope(Convert.FromBase64String(envelope), Soft.Cert, key));
            }
            catch (Exception ex)
            {
                SetError(SoftCaKey.ErrData, "解密失败：" + ex.Message);
                return string.Empty;
            }
        }

        private void SetError(int code, string text)
        {
            LastError = code;
            ErrorString = text;
        }
    }
}
