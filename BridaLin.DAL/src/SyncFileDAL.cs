/*
 * Records files to be synchronised in tb_syncfile and queue entries keyed by OssRelaID in the same
 * table. Insert resolves the owning agency from the project before writing; Update and GetList
 * then track each row's SyncStatus, where 0 marks rows still pending for an agency. The MQ methods
 * add, update and look up queue entries by OssRelaID or AttRelaID, and MQDelFile and
 * SyncDelFileEnQueue do the same for file-delete entries. Every method opens and disposes its own
 * DBHelper connection, so no state is shared between calls.
 */
using System.Text;
using System;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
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
        /// <summary>
        /// Only connection source; each method disposes its connection before returning.
        /// </summary>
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
                // The lookup matches ProjectSourceID against model.TendProjectID, and the inner
                // join with tb_bidsection requires the project to have at least one bid section.
                string selAgencyID = @"select t1.EnterpriseID from tb_project t1 inner join tb_bidsection t2 on t1.ProjectID = t2.ProjectID
                where t1.ProjectSourceID = @ProjectSourceID;";
                // CreateTime and SyncTime both come from the database clock, not from the model.
                string insertString = @"insert into [tb_syncfile](ID,TendProjectID,AttPath,FileSize,MD5,CreateTime,SyncStatus,SyncTime,AgencyID) values (@ID,@TendProjectID,@AttPath,@FileSize,@MD5,getdate(),@SyncStatus, getdate(),@AgencyID);";

                var ret = conn.Query<string>(selAgencyID, new { ProjectSourceID = model.TendProjectID }).FirstOrDefault();
                // When no project matches, the caller's own AgencyID is kept. The model is
                // modified in place either way.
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
                // Only SyncStatus changes, and SyncTime is refreshed; the path, size and MD5 stay
                // as inserted.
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
                // Rows with SyncStatus 0 are the ones still waiting. Insert sets the starting
                // SyncStatus from the model, so a row appears here only if the caller passed 0.
                var sql = @"select * from [tb_syncfile]  where SyncStatus = 0 and AgencyID=@AgencyID;";
                return conn.Query<SyncFileModel>(sql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetEnterpriseIDByProjectID）
        /// </summary>
        public ProjectModel GetEnterpriseIDByProjectID(string tendProjectID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_project WHERE projectid=@tendProjectID LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The anonymous member name tendProjectID is what binds @tendProjectID.
                return conn.Query<ProjectModel>(strSql.ToString(), new { tendProjectID }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetOssInfo）
        /// </summary>
        public List<MQModel> GetOssInfo(MQModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // A null OssRelaID or AttRelaID disables that filter; with both null every row is
            // returned.
            strSql.Append("SELECT * FROM tb_syncfile WHERE (@OssRelaID IS NULL OR OssRelaID=@OssRelaID) AND (@AttRelaID IS NULL OR AttRelaID=@AttRelaID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<MQModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetSyncMachines）
        /// </summary>
        public string GetSyncMachines(string enterpriseID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ID FROM tb_syncfile");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // No ORDER BY, so which ID comes first is up to the database; the result is null
                // when the table is empty.
                return conn.Query<string>(strSql.ToString(), null).FirstOrDefault();
            }
        }

        /// <summary>
        /// 增加数据（InsertMQ）
        /// </summary>
        public bool InsertMQ(MQModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_syncfile (`OssRelaID`,`TendProjectid`,`AttFileType`,`AttPath`,`AttViewName`,`AttRelaID`,`TryTimes`,`IsFailed`,`CurrentDate`,`BeginTime`,`EndTime`,`CrcCode`,`FileLength`,`Authority`) VALUES (@OssRelaID,@TendProjectid,@AttFileType,@AttPath,@AttViewName,@AttRelaID,@TryTimes,@IsFailed,@CurrentDate,@BeginTime,@EndTime,@CrcCode,@FileLength,@Authority)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 处理数据（MQAddFailTimes）
        /// </summary>
        public MQModel MQAddFailTimes(MQModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Stores the TryTimes the caller supplies rather than incrementing it in SQL, so the
            // caller must pass the new count.
            strSql.Append("UPDATE tb_syncfile SET `TryTimes`=@TryTimes WHERE `OssRelaID`=@OssRelaID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return default(MQModel);
            }
        }

        /// <summary>
        /// 处理数据（MQDelFile）
        /// </summary>
        public bool MQDelFile(MQDelFileModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_syncfile (`ID`,`TendProjectId`,`AttPath`,`StartTime`,`EndTime`) VALUES (@ID,@TendProjectId,@AttPath,@StartTime,@EndTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 处理数据（MQUpdate）
        /// </summary>
        public bool MQUpdate(MQModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Overwrites every column of each row sharing this OssRelaID; unset model properties
            // are written as defaults.
            strSql.Append("UPDATE tb_syncfile SET `TendProjectid`=@TendProjectid,`AttFileType`=@AttFileType,`AttPath`=@AttPath,`AttViewName`=@AttViewName,`AttRelaID`=@AttRelaID,`TryTimes`=@TryTimes,`IsFailed`=@IsFailed,`CurrentDate`=@CurrentDate,`BeginTime`=@BeginTime,`EndTime`=@EndTime,`CrcCode`=@CrcCode,`FileLength`=@FileLength,`Authority`=@Authority WHERE `OssRelaID`=@OssRelaID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 同步数据（SyncDelFileEnQueue）
        /// </summary>
        public List<MQDelFileModel> SyncDelFileEnQueue(MQDelFileModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // A null ID or TendProjectId disables that filter, so passing only TendProjectId
            // returns all of that project's rows.
            strSql.Append("SELECT * FROM tb_syncfile WHERE (@ID IS NULL OR ID=@ID) AND (@TendProjectId IS NULL OR TendProjectId=@TendProjectId)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<MQDelFileModel>(strSql.ToString(), model).ToList();
            }
        }
    }
}
