// 代用品辅助（PDF 阅读控件代用品 AxXSPDFComSDKEpLib.AxActiveX、AxHWTDPOSTILLib.AxHWTDPostil 共用）：
// 代替 OCX 工具栏上的“盖章”：输入证书锁 PIN（stubs/CaKey 的软件证书，PIN 错误即拒绝），
// 用锁里的证书和私钥给打开的 PDF 加一个数字签名（PDFsharp 写签名域，BouncyCastle 做 CMS 签名），
// 写回文件并重新打开，签名数（PdfFile.SignatureCount）随之加一。
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Signatures;
using SoftCaKeyShared;

namespace StandIn.PdfViewer
{
    /// <summary>
    /// 盖章（PDF 数字签名）
    /// </summary>
    internal static class PdfSeal
    {
        /// <summary>
        /// 给打开的文件盖章：取 PIN、签名、写回并重新打开；未盖上时提示原因并返回 false
        /// </summary>
        public static bool Seal(PdfFile file, IWin32Window owner)
        {
            if (!file.IsOpen)
            {
                return false;
            }
            var certs = SoftCaKey.Enumerate();
            if (certs.Count == 0)
            {
                MessageBox.Show(owner, "未检测到证书锁", "盖章");
                return false;
            }
            string pin = SoftCaKey.AskPin();
            if (pin == null)
            {
                return false;
            }
            SoftCert cert = certs[0];
            AsymmetricKeyParameter key = SoftCaKey.OpenKey(cert, pin);
            if (key == null)
            {
                MessageBox.Show(owner, "PIN 码错误", "盖章");
                return false;
            }
            int page = file.CurrentPage;
            string path = file.Path;
            var signed = new MemoryStream();
            using (PdfSharp.Pdf.PdfDocument doc = PdfReader.Open(path, PdfDocumentOpenMode.Modify))
            {
                DigitalSignatureHandler.ForDocument(doc, new CmsSigner(cert.Cert, key), new DigitalSignatureOptions());
                doc.Save(signed, false);
            }
            File.WriteAllBytes(path, signed.ToArray());
            file.Open(path);
            file.GoTo(page);
            return true;
        }

        /// <summary>
        /// 以证书和私钥做 PDF 签名所需的 CMS 分离签名
        /// </summary>
        private class CmsSigner : IDigitalSigner
        {
            private readonly X509Certificate cert;
            private readonly AsymmetricKeyParameter key;

            public CmsSigner(X509Certificate cert, AsymmetricKeyParameter key)
            {
                this.cert = cert;
                this.key = key;
            }

            public string CertificateName
            {
                get { return SoftCaKey.CommonName(cert); }
            }

            public Task<int> GetSignatureSizeAsync()
            {
                return Task.FromResult(Sign(new byte[0]).Length + 64);
            }

            public Task<byte[]> GetSignatureAsync(Stream stream)
            {
                var ms = new MemoryStream();
                var buffer = new byte[81920];
                int n;
                stream.Position = 0;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, n);
                }
                return Task.FromResult(Sign(ms.ToArray()));
            }

            private byte[] Sign(byte[] data)
            {
                var gen = new CmsSignedDataGenerator();
                gen.AddSigner(key, cert, CmsSignedGenerator.DigestSha256);
                gen.AddCertificates(CollectionUtilities.CreateStore(new[] { cert }));
                return gen.Generate(new CmsProcessableByteArray(data), false).GetEncoded();
            }
        }
    }
}
