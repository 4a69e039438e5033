/*
 * Wraps the CaLibLib certificate and crypt objects behind CAInterface. Init creates the
 * certificate object, and HasCA and GetSN query it. EncryptFile and DecryptFile each create a
 * fresh crypt object and treat a return code of 0 as success. Init must run before HasCA or GetSN,
 * which otherwise dereference a null Certificate.
 */
using CaLibLib;

namespace BridaLin.Word.Utility
{
    /// <summary>
    /// 电子印章
    /// </summary>
    public class JSCA:CAInterface
    {
        /// <summary>
        /// Set only when the input file is missing. A nonzero crypt return code leaves it
        /// unchanged, so it may still hold an older message.
        /// </summary>
        public string ErrorMessage;
        private CACertificate Certificate;
        public bool Init()
        {
            Certificate = new CACertificateClass();
            Certificate.CertType = 0;
            return true;
        }
        public bool HasCA() 
        {
            Certificate.gtEnumAllCerts();
            string certsCN = Certificate.CertsCN;
            // Any non-empty common-name list counts as a certificate being present; the
            // enumeration's return code is not checked.
            if (certsCN != "") return true;
            else return false;
        }
        public string GetSN() 
        {
            Certificate.gtGetCertInfo(7);
            return Certificate.CertInfo;
        }

        public bool EncryptFile(string file, string outfile)
        {
            ICACrypt crypt = new CACryptClass();
            if (!System.IO.File.Exists(file))
            {
                ErrorMessage = "加密文件不存在!";
                return false;
            }
            else 
            {
                // outfile must include a directory part; that folder is created when absent,
                // before the library writes into it.
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(outfile)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(outfile));
                }
                uint ret = crypt.gtEncryptFile(file, outfile);
                return ret == 0; 
            }
        }

        public bool DecryptFile(string file, string outfile)
        {
            ICACrypt crypt = new CACryptClass();
            if (!System.IO.File.Exists(file))
            {
                ErrorMessage = "解密文件不存在!";
                return false;
            }
            else
            {
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(outfile)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(outfile));
                }
                uint ret = crypt.gtDecryptFile(file, outfile);
                return ret == 0;    
            }
        }
     
    }
}
