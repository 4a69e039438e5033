using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using Dapper;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:DecryptStatusDAL
    /// </summary>
    public class DecryptStatusDAL : IDecryptStatusDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetDecryptBidFileList）
        /// </summary>
        public List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_bidfilekeys WHERE (@BidderID IS NULL OR BidderID=@BidderID) AND (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidFileKeysDto>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetDecryptNodeList）
        /// </summary>
        public List<DecryptStatusModel> GetDecryptNodeList(DecryptStatusModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_DecryptStatus");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DecryptStatusModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetDecryptStatusById）
        /// </summary>
        public DecryptStatusModel GetDecryptStatusById(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_DecryptStatus WHERE ID=@id LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DecryptStatusModel>(strSql.ToString(), new { id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetDecryptStatusModel）
        /// </summary>
        public DecryptStatusModel GetDecryptStatusModel(DecryptStatusModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_DecryptStatus LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DecryptStatusModel>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetDecryptedCount）
        /// </summary>
        public int GetDecryptedCount(DecryptStatusModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM tb_DecryptStatus");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.ExecuteScalar<int>(strSql.ToString(), model);
            }
        }

        /// <summary>
        /// 获取数据（GetDecryptingCount）
        /// </summary>
        public int GetDecryptingCount(DecryptStatusModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM tb_DecryptStatus");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.ExecuteScalar<int>(strSql.ToString(), model);
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(DecryptStatusModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_DecryptStatus (`id`,`sectionsource_id`,`is_prepart`,`bidder_id`,`decrypt_status`,`failure_reason`,`is_current`,`node_id`,`create_time`,`update_time`) VALUES (@id,@sectionsource_id,@is_prepart,@bidder_id,@decrypt_status,@failure_reason,@is_current,@node_id,@create_time,@update_time)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 设置数据（SetStatusById）
        /// </summary>
        public bool SetStatusById(DecryptStatusModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_DecryptStatus SET `sectionsource_id`=@sectionsource_id,`is_prepart`=@is_prepart,`bidder_id`=@bidder_id,`decrypt_status`=@decrypt_status,`failure_reason`=@failure_reason,`is_current`=@is_current,`node_id`=@node_id,`create_time`=@create_time,`update_time`=@update_time WHERE `id`=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateDecryptStatus）
        /// </summary>
        public bool UpdateDecryptStatus(DecryptStatusModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_DecryptStatus SET `decrypt_status`=@decrypt_status WHERE `id`=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateOverTimeFailture）
        /// </summary>
        public bool UpdateOverTimeFailture(DecryptStatusModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_DecryptStatus SET `sectionsource_id`=@sectionsource_id,`is_prepart`=@is_prepart,`bidder_id`=@bidder_id,`decrypt_status`=@decrypt_status,`failure_reason`=@failure_reason,`is_current`=@is_current,`node_id`=@node_id,`create_time`=@create_time,`update_time`=@update_time WHERE `id`=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
