/*
 * Contract for initializing, checking availability, reading an SN string, and encrypting or
 * decrypting files.
 */
using System.Security.Cryptography;

namespace BridaLin.Word.Utility
{
    public interface CAInterface
    {
        bool Init();
        bool HasCA();
        string GetSN();
        bool EncryptFile(string file, string outfile);
        bool DecryptFile(string file, string outfile);
    }
}
