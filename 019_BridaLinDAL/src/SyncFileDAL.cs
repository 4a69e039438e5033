using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Maticsoft.DBUtility;
using BridaLin.IDAL;
using BridaLin.Model;

namespace BridaLin.DAL
{
    /// <summary>
    /// 同步文件处理
    /// </summary>
    public class SyncFileDAL : ISyncFileDAL
    {
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(SyncFileModel model)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                string selAgencyID = @"select t1.EnterpriseID from tb_project t1 inner join tb_bidsection t2 on t1.ProjectID = t2.ProjectID
                where t1.ProjectSourceID = @ProjectSourceID;";
                string insertString = @"insert into [tb_syncfile](ID,TendProjectID,AttPath,FileSize,MD5,CreateTime,SyncStatus,SyncTime,AgencyID) values (@ID,@TendProjectID,@AttPath,@FileSize,@MD5,getdate(),@SyncStatus, getdate(),@AgencyID);";

                var ret = conn.Query<string>(selAgencyID, new { ProjectSourceID = model.TendProjectID }).FirstOrDefault();
                if (ret != null)
                {
                    model.AgencyID = ret;
                }
                return conn.Execute(insertString.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(SyncFileModel model)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var sql = @"update [tb_syncfile] set SyncStatus=@SyncStatus,SyncTime=getdate() where id=@id";
                return conn.Execute(sql.ToString(), new { SyncStatus=model.SyncStatus,ID=model.ID }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(string id)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var sql = @"delete from [tb_syncfile]  where id =@id";
                return conn.Execute(sql.ToString(), new { id=id }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 待同步列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<SyncFileModel> GetList(SyncFileModel model)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var sql = @"select * from [tb_syncfile]  where SyncStatus = 0 and AgencyID=@AgencyID;";
                return conn.Query<SyncFileModel>(sql.ToString(), model).ToList();
            }
        }

    }
}
