/*
 * Business layer for decryption status records, with a cache kept by UpdateRedisValue in a hash
 * keyed by bidder_id. Reads try the cache first and fall back to the DAL when the cached record
 * does not match the request, then write what they loaded back to the cache. Writes update the
 * database first and touch the cache only when that update reports success. Counts, node lists and
 * file-key lists skip the cache. Each bidder has one cache slot, so every write for a bidder
 * replaces whatever status record was cached for it before.
 */
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    public class DecryptStatusBLL : IDecryptStatusBLL
    {
        private readonly IDecryptStatusDAL dal;

        public DecryptStatusBLL(IDecryptStatusDAL _dal)
        {
            dal = _dal;
        }

        public DecryptStatusBLL()
        {
            dal = new DecryptStatusDAL();
        }

        public bool Insert(DecryptStatusModel model)
        {
            // The database insert must succeed before the cache changes, so a failed insert leaves
            // the old cached entry in place.
            var ret= dal.Insert(model);
            if (ret)
            {
                UpdateRedisValue redisvalue = new UpdateRedisValue();
                // The passed-in model itself is cached, not a record read back from the database.
                redisvalue.SetDecryptStatusRedisInHash(model.bidder_id,model);
            }
            return ret;
        }

        public int GetDecryptStatusById(DecryptStatusModel mod)
        {
            UpdateRedisValue redisvalue = new UpdateRedisValue();
            DecryptStatusModel decryptStatusModel = redisvalue.GetDecryptStatusRedisInHash(mod.bidder_id);
            // The cache holds one record per bidder, so a hit is accepted only when the id matches
            // too. Example: the cached record for a bidder has id 5 and the request asks for id 7,
            // so the record is loaded by id 7 and it replaces the cached one.
            if (decryptStatusModel == null || decryptStatusModel.id!=mod.id)
            {
                var model = dal.GetDecryptStatusById(mod.id);
                redisvalue.SetDecryptStatusRedisInHash(mod.bidder_id, model);
                return model.decrypt_status;
            }
            return decryptStatusModel.decrypt_status;
        }

        public DecryptStatusModel GetDecryptStatusModel(DecryptStatusModel model)
        {
            DecryptStatusModel decryptStatusModel = new DecryptStatusModel();
            UpdateRedisValue redisvalue = new UpdateRedisValue();

            decryptStatusModel = redisvalue.GetDecryptStatusRedisInHash(model.bidder_id);
            // A cached record is reused only if its section source, pre-part flag and bidder all
            // match the request and its is_current is 1. Any other case reloads through the DAL
            // and overwrites the bidder's cache slot.
            if (decryptStatusModel == null || decryptStatusModel.sectionsource_id != model.sectionsource_id || decryptStatusModel.is_prepart != model.is_prepart || decryptStatusModel.bidder_id != model.bidder_id || decryptStatusModel.is_current != 1)
            {
               
                decryptStatusModel = dal.GetDecryptStatusModel(model);
                redisvalue.SetDecryptStatusRedisInHash(model.bidder_id, decryptStatusModel);
                return decryptStatusModel;
            }
            return decryptStatusModel;
        }

        /// <summary>
        /// 状态更新成功后，按 id 重读并刷新该投标人的缓存
        /// </summary>
        private bool RefreshCache(DecryptStatusModel mod, bool ret)
        {
            // Reads by id after a successful update, because the mod argument may not carry every
            // column the database now holds. When ret is false nothing is read and the cache is
            // left alone.
            if (ret)
            {
                UpdateRedisValue redisvalue = new UpdateRedisValue();
                DecryptStatusModel model = dal.GetDecryptStatusById(mod.id);
                redisvalue.SetDecryptStatusRedisInHash(mod.bidder_id, model);
            }
            return ret;
        }

        public bool SetStatusById(DecryptStatusModel mod)
        {
            // The DAL update runs first, and its result decides whether the cache is refreshed.
            return RefreshCache(mod, dal.SetStatusById(mod));
        }

        public List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto dto)
        {
            return dal.GetDecryptBidFileList(dto);
        }

        public bool UpdateDecryptStatus(DecryptStatusModel mod)
        {
            return RefreshCache(mod, dal.UpdateDecryptStatus(mod));
        }

        public int GetDecryptingCount(DecryptStatusModel mod)
        {
            // Counts come straight from the database and do not use the cache.
            return dal.GetDecryptingCount(mod);
        }

        public int GetDecryptedCount(DecryptStatusModel mod)
        {
            return dal.GetDecryptedCount(mod);
        }

        public bool UpdateOverTimeFailture(DecryptStatusModel mod)
        {
            // Uses the same update-then-refresh path as SetStatusById and UpdateDecryptStatus.
            return RefreshCache(mod, dal.UpdateOverTimeFailture(mod));
        }

        /// <summary>
        /// 获取解密服务器列表
        /// </summary>
        /// <param name="mod"></param>
        /// <returns></returns>
        public List<DecryptStatusModel> GetDecryptNodeList(DecryptStatusModel mod)
        {
            return dal.GetDecryptNodeList(mod);
        }
    }
}
