using System.Collections.Concurrent;
using BridaLin.Model;

namespace BridaLin.BLL
{
    /// <summary>
    /// 解密状态缓存（按投标人ID存放的哈希，进程内）
    /// </summary>
    public class UpdateRedisValue
    {
        private static readonly ConcurrentDictionary<string, DecryptStatusModel> decryptStatusHash = new ConcurrentDictionary<string, DecryptStatusModel>();

        /// <summary>
        /// 写入投标人的解密状态
        /// </summary>
        public void SetDecryptStatusRedisInHash(string bidderId, DecryptStatusModel model)
        {
            if (string.IsNullOrEmpty(bidderId))
            {
                return;
            }
            if (model == null)
            {
                DecryptStatusModel removed;
                decryptStatusHash.TryRemove(bidderId, out removed);
                return;
            }
            decryptStatusHash[bidderId] = model;
        }

        /// <summary>
        /// 读取投标人的解密状态，没有时返回 null
        /// </summary>
        public DecryptStatusModel GetDecryptStatusRedisInHash(string bidderId)
        {
            DecryptStatusModel model;
            if (string.IsNullOrEmpty(bidderId) || !decryptStatusHash.TryGetValue(bidderId, out model))
            {
                return null;
            }
            return model;
        }
    }
}
