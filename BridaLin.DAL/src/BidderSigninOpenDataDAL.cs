/*
 * Reads and writes tb_BidderSigninOpenData rows, each holding a bidder's file name, opening type
 * and file content for a section identified by SectionSourceID. Each method opens and disposes its
 * own connection from DBHelper; only MultiDelete uses a transaction. The two lookups by bidder or
 * source ID join tb_bidsection to add its AuditType. PageList hands paging to DBHelper.PageList
 * and copies the total back into the caller's view model.
 */
using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;

using System.Linq;

using System.Text;
using Maticsoft.DBUtility;
using System.Data;
using Dapper;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.DB.Utility;
using BridaLin.IDAL;
namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:BidderSigninOpenDataDAL
    /// </summary>
    public class BidderSigninOpenDataDAL : IBidderSigninOpenDataDAL
    {
        readonly DBHelper dbHelper = new DBHelper();
        #region  BasicMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(BidderSigninOpenDataModel model)
        {
           
                StringBuilder strSql = new StringBuilder();
                strSql.Append("INSERT INTO tb_BidderSigninOpenData (");
                strSql.Append("ID,BidderID,SectionSourceID,FileNme,OpenBidType,FileContent,Creator,CreateTime)");
                strSql.Append(" VALUES (");
                strSql.Append("@ID,@BidderID,@SectionSourceID,@FileNme,@OpenBidType,@FileContent,@Creator,@CreateTime)");
                using (IDbConnection Conn = dbHelper.OpenConnection())
                {
                   // Returns true when the insert affected at least one row.
                   return Conn.Execute(strSql.ToString(), model)>0;
                }

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BidderSigninOpenDataModel model)
        {
          
                StringBuilder strSql = new StringBuilder();
                strSql.Append("UPDATE tb_BidderSigninOpenData SET ");
                // ID is set to itself; the WHERE on ID picks the row, so a model with an unknown
                // ID updates nothing and returns false.
                strSql.Append("ID=@ID,");
                strSql.Append("BidderID=@BidderID,");
                strSql.Append("SectionSourceID=@SectionSourceID,");
                strSql.Append("FileNme=@FileNme,");
                strSql.Append("OpenBidType=@OpenBidType,");
                strSql.Append("FileContent=@FileContent,");
                strSql.Append("Creator=@Creator,");
                strSql.Append("CreateTime=@CreateTime");
                strSql.Append(" Where ID=@ID");
                using (IDbConnection Conn = dbHelper.OpenConnection())
                {
                    return Conn.Execute(strSql.ToString(), model)>0;//返回受影响的行数>0  true
                }
        }

        public List<BidderSigninOpenDataVM> GetVMByBidder(BidderSigninOpenDataVM vm)//bidder
        {
               StringBuilder strSql = new StringBuilder();
                strSql.Append("SELECT t1.*,t2.AuditType from tb_BidderSigninOpenData t1 ");
                strSql.Append("INNER JOIN tb_bidsection t2 on t1.SectionSourceID=t2.SectionSourceID ");
                // @bidderid and @SectionSourceID are bound from vm's properties. The inner join
                // drops data rows with no matching tb_bidsection, and it repeats a row once per
                // section sharing that SectionSourceID.
                strSql.Append("WHERE t1.bidderid=@bidderid and t1.SectionSourceID=@SectionSourceID");
                using (IDbConnection Conn = dbHelper.OpenConnection())
                {
                   return Conn.Query<BidderSigninOpenDataVM>(strSql.ToString(), vm).ToList();
                }
        }

        public List<BidderSigninOpenDataVM> GetVMBySourceID(string sectionsourceid)
        {
               StringBuilder strSql = new StringBuilder();
                strSql.Append("SELECT t1.*,t2.AuditType from tb_BidderSigninOpenData t1 ");
                strSql.Append("INNER JOIN tb_bidsection t2 ON t1.SectionSourceID=t2.SectionSourceID ");
                strSql.Append("WHERE t1.SectionSourceID=@SectionSourceID");
                using (IDbConnection Conn = dbHelper.OpenConnection())
                {
                   // Same join as GetVMByBidder, returning every bidder's rows for the source ID.
                   return Conn.Query<BidderSigninOpenDataVM>(strSql.ToString(), new { SectionSourceID = sectionsourceid }).ToList();
                }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
           
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete from tb_BidderSigninOpenData where ID=@id");
                using (IDbConnection Conn = dbHelper.OpenConnection())
                {
                   // The Guid is bound as the string from Guid.ToString(), the default hyphenated
                   // form.
                   return Conn.Execute(strSql.ToString(), new { id = id.ToString() })>0;
                }

        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            // Deletes each ID in one transaction and commits only when the total deleted equals
            // ids.Length. For example, three IDs with one already gone delete two rows, so all are
            // rolled back and false is returned. A repeated ID deletes nothing the second time and
            // also fails the batch, while an empty array commits and returns true.
            bool result = false;
           
                using (IDbConnection Conn = dbHelper.OpenConnection())
                {
                    using (IDbTransaction tran = Conn.BeginTransaction())
                    {
                        int iResult = 0;
                        foreach (string id in ids)
                        {
                            iResult = iResult + Conn.Execute("delete from tb_BidderSigninOpenData where ID=@id", new { id = id }, transaction: tran);
                        }
                        result = iResult == ids.Count() ? true : false;
                        if (result)
                            tran.Commit();
                        else
                            tran.Rollback();
                        Conn.Close();
                    }
                    return result;
                }
            
        }

        public BidderSigninOpenDataModel GetModel(Guid id)
        {
               StringBuilder strSql = new StringBuilder();
                strSql.Append("select ID,BidderID,SectionSourceID,FileNme,OpenBidType,FileContent,Creator,CreateTime from tb_BidderSigninOpenData ");
                strSql.Append(" where ID=@id");
                using (IDbConnection Conn = dbHelper.OpenConnection())
                {
                   // Returns null when no row has this ID.
                   return  Conn.Query<BidderSigninOpenDataModel>(strSql.ToString(), new {id=id }).FirstOrDefault();
                }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<BidderSigninOpenDataVM> PageList(BidderSigninOpenDataVM vm)
        {
            // Pages over the whole table ordered by ID. Only PageIndex, PageSize and TotalNum are
            // taken from vm, and no other fields filter the rows. The TotalNum left on ppmodel
            // after the call is copied back into vm.
            PPModel ppmodel = new PPModel();
            ppmodel.PageIndex = vm.PageIndex;
            ppmodel.PageSize = vm.PageSize;
            ppmodel.TotalNum = vm.TotalNum;
            ppmodel.Order = " ID ASC";
            ppmodel.TableName = "tb_BidderSigninOpenData";
            IEnumerable<BidderSigninOpenDataVM> result = dbHelper.PageList<BidderSigninOpenDataVM>(ppmodel);
            vm.TotalNum = ppmodel.TotalNum;
            return result;

        }

        #endregion
        /// <summary>
        /// 获取数据（GetBidders）
        /// </summary>
        public List<BidderSigninOpenDataVM> GetBidders(BidderSigninOpenDataVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Each condition applies only when its parameter is non-null, since Dapper sends a
            // null property as a database null. A model with only BidderID set returns all of that
            // bidder's rows; an all-null model returns the whole table.
            strSql.Append("SELECT * FROM tb_BidderSigninOpenData WHERE (@ID IS NULL OR ID=@ID) AND (@BidderID IS NULL OR BidderID=@BidderID) AND (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID) AND (@AttRelaID IS NULL OR AttRelaID=@AttRelaID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderSigninOpenDataVM>(strSql.ToString(), model).ToList();
            }
        }
    }
}
