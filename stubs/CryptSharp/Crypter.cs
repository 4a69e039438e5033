// 替身（stand-in）：代替第三方库 CryptSharp（NuGet 未提供）。
// 只声明代码调用的类型和成员：Crypter.MD5、Crypter.Crypt(password, options)、Crypter.CheckPassword、
// CrypterOptions、CrypterOption.Variant、MD5CrypterVariant。MD5-crypt（$1$ 与 Apache $apr1$）按算法真实计算。
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace CryptSharp
{
    /// <summary>
    /// 加密器基类
    /// </summary>
    public abstract class Crypter
    {
        private static readonly MD5Crypter md5 = new MD5Crypter();

        /// <summary>
        /// MD5-crypt 加密器
        /// </summary>
        public static MD5Crypter MD5
        {
            get { return md5; }
        }

        /// <summary>
        /// 用新生成的盐加密密码
        /// </summary>
        public abstract string Crypt(string password, CrypterOptions options);

        /// <summary>
        /// 用已加密串中的盐重新加密密码
        /// </summary>
        public abstract string Crypt(string password, string salt);

        /// <summary>
        /// 该加密器能否处理此加密串
        /// </summary>
        public abstract bool CanCrypt(string salt);

        /// <summary>
        /// 检查密码是否与加密串一致
        /// </summary>
        public static bool CheckPassword(string password, string cryptedPassword)
        {
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }
            if (cryptedPassword == null)
            {
                throw new ArgumentNullException("cryptedPassword");
            }
            if (!md5.CanCrypt(cryptedPassword))
            {
                throw new ArgumentException("Unknown crypt format.", "cryptedPassword");
            }
            string again = md5.Crypt(password, cryptedPassword);
            int diff = again.Length ^ cryptedPassword.Length;
            for (int i = 0; i < Math.Min(again.Length, cryptedPassword.Length); i++)
            {
                diff |= again[i] ^ cryptedPassword[i];
            }
            return diff == 0;
        }
    }

    /// <summary>
    /// 选项键
    /// </summary>
    public sealed class CrypterOptionKey
    {
        internal CrypterOptionKey(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 键名
        /// </summary>
        public string Name { get; private set; }
    }

    /// <summary>
    /// 常用选项键
    /// </summary>
    public static class CrypterOption
    {
        /// <summary>
        /// 变体
        /// </summary>
        public static readonly CrypterOptionKey Variant = new CrypterOptionKey("Variant");
    }

    /// <summary>
    /// 加密选项
    /// </summary>
    public class CrypterOptions : Dictionary<CrypterOptionKey, object>
    {
    }

    /// <summary>
    /// MD5-crypt 变体
    /// </summary>
    public enum MD5CrypterVariant
    {
        Standard,
        Apache
    }

    /// <summary>
    /// MD5-crypt（$1$ / $apr1$）
    /// </summary>
    public class MD5Crypter : Crypter
    {
        private const string Itoa64 = "./0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        public override bool CanCrypt(string salt)
        {
            return salt != null && (salt.StartsWith("$1$", StringComparison.Ordinal) || salt.StartsWith("$apr1$", StringComparison.Ordinal));
        }

        public override string Crypt(string password, CrypterOptions options)
        {
            object variant;
            string prefix = "$1$";
            if (options != null && options.TryGetValue(CrypterOption.Variant, out variant) && variant is MD5CrypterVariant && (MD5CrypterVariant)variant == MD5CrypterVariant.Apache)
            {
                prefix = "$apr1$";
            }
            byte[] rnd = new byte[8];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(rnd);
            }
            var salt = new StringBuilder(prefix);
            foreach (byte b in rnd)
            {
                salt.Append(Itoa64[b & 63]);
            }
            return Crypt(password, salt.ToString());
        }

        public override string Crypt(string password, string salt)
        {
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }
            if (!CanCrypt(salt))
            {
                throw new ArgumentException("Unknown crypt format.", "salt");
            }
            string magic = salt.StartsWith("$1$", StringComparison.Ordinal) ? "$1$" : "$apr1$";
            string s = salt.Substring(magic.Length);
            int end = s.IndexOf('$');
            if (end >= 0)
            {
                s = s.Substring(0, end);
            }
            if (s.Length > 8)
            {
                s = s.Substring(0, 8);
            }
            byte[] pw = Encoding.UTF8.GetBytes(password);
            byte[] sb = Encoding.UTF8.GetBytes(s);
            byte[] mb = Encoding.UTF8.GetBytes(magic);
            using (var h = System.Security.Cryptography.MD5.Create())
            {
                byte[] alt = h.ComputeHash(Concat(pw, sb, pw));
                var ctx = new List<byte>();
                ctx.AddRange(pw);
                ctx.AddRange(mb);
                ctx.AddRange(sb);
                for (int i = pw.Length; i > 0; i -= 16)
                {
                    ctx.AddRange(new ArraySegment<byte>(alt, 0, Math.Min(16, i)));
                }
                for (int i = pw.Length; i != 0; i >>= 1)
                {
                    ctx.Add((i & 1) != 0 ? (byte)0 : (pw.Length > 0 ? pw[0] : (byte)0));
                }
                byte[] fin = h.ComputeHash(ctx.ToArray());
                for (int i = 0; i < 1000; i++)
                {
                    var c = new List<byte>();
                    c.AddRange((i & 1) != 0 ? pw : fin);
                    if (i % 3 != 0)
                    {
                        c.AddRange(sb);
                    }
                    if (i % 7 != 0)
                    {
                        c.AddRange(pw);
                    }
                    c.AddRange((i & 1) != 0 ? fin : pw);
                    fin = h.ComputeHash(c.ToArray());
                }
                var res = new StringBuilder(magic).Append(s).Append('$');
                To64(res, (fin[0] << 16) | (fin[6] << 8) | fin[12], 4);
                To64(res, (fin[1] << 16) | (fin[7] << 8) | fin[13], 4);
                To64(res, (fin[2] << 16) | (fin[8] << 8) | fin[14], 4);
                To64(res, (fin[3] << 16) | (fin[9] << 8) | fin[15], 4);
                To64(res, (fin[4] << 16) | (fin[10] << 8) | fin[5], 4);
                To64(res, fin[11], 2);
                return res.ToString();
            }
        }

        private static byte[] Concat(params byte[][] parts)
        {
            var all = new List<byte>();
            foreach (byte[] p in parts)
            {
                all.AddRange(p);
            }
            return all.ToArray();
        }

        private static void To64(StringBuilder sb, int v, int n)
        {
            while (--n >= 0)
            {
                sb.Append(Itoa64[v & 63]);
                v >>= 6;
            }
        }
    }
}
