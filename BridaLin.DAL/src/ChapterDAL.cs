/*
 * Stores chapter rows in tb_Chapter, keyed by ID. Through SaveChapterList it also stores
 * tb_FileChapterRecord rows that pair a ChapterID with a FileID, BidderID and PageNumber. The
 * single-row methods bind Dapper parameters by property name on a connection opened per call from
 * dbHelper, and turn the affected-row count into a bool. SaveChapterList writes both lists in one
 * transaction, so chapters and their records are stored together or not at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.ViewModel;
using System.Data;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:ChapterModel
    /// </summary>
    public class ChapterDAL : IChapterDAL
    {
        /// <summary>
        /// A new connection is taken from this helper per call; nothing stays open between calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(ChapterModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID and ParentChapterID are stored exactly as the model gives them, so callers build
            // the chapter tree and its IDs before inserting.
            strSql.Append("INSERT INTO tb_Chapter (ID,FileID,BidsectionID,FileType,ChapterName,ChapterType,Level,IsMustResponse,SortNumber,ParentChapterID,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@FileID,@BidsectionID,@FileType,@ChapterName,@ChapterType,@Level,@IsMustResponse,@SortNumber,@ParentChapterID,@Creator,@CreateTime,@Updator,@UpdateTime)");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                int row = conn.Execute(strSql.ToString(), model);
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ChapterModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // All columns are replaced from model, including Creator and CreateTime, so pass a
            // fully populated model, usually one read by GetModel.
            strSql.Append("UPDATE tb_Chapter SET ID=@ID,FileID=@FileID,BidsectionID=@BidsectionID,FileType=@FileType,ChapterName=@ChapterName,ChapterType=@ChapterType,Level=@Level,IsMustResponse=@IsMustResponse,SortNumber=@SortNumber,ParentChapterID=@ParentChapterID,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                int row = conn.Execute(strSql.ToString(), model);
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_Chapter where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                // The Guid is bound as its string form.
                int row = conn.Execute(strSql.ToString(), new { id = id.ToString() });
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string sql = "delete from tb_Chapter where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                // Commits only if the deletes together remove one row per id. For ids {x, y} where
                // y is already gone, the total is 1, not 2, and the rollback leaves x in place. An
                // empty array totals 0 and commits.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int row = 0;
                    foreach (var item in ids)
                    {
                        row += conn.Execute(sql, new { id = item }, trans);
                    }
                    result = row == ids.Length ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                    conn.Close();
                }

                return result;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ChapterModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,FileID,BidsectionID,FileType,ChapterName,ChapterType,Level,IsMustResponse,SortNumber,ParentChapterID,Creator,CreateTime,Updator,UpdateTime from tb_Chapter  where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                // Returns null when no chapter has that ID.
                return conn.Query<ChapterModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 分页（加入TotalNum和PageCount）
        /// </summary>
        public IEnumerable<ChapterVM> PageList(ChapterVM vm)
        {
            // Only the paging values come from vm, and rows are sorted by ID. TotalNum goes in on
            // pp and is copied back to vm after DBHelper.PageList runs.
            PPModel pp = new PPModel();
            pp.PageIndex = vm.PageIndex;
            pp.PageSize = vm.PageSize;
            pp.TotalNum = vm.TotalNum;
            pp.Order = " ID ASC";
            pp.TableName = "tb_Chapter";
            var list = dbHelper.PageList<ChapterVM>(pp);
            vm.TotalNum = pp.TotalNum;
            return list;
        }

        public bool SaveChapterList(List<ChapterVM> lstChapter, List<FileChapterRecordVM> lstRecord)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_Chapter (ID,FileID,BidsectionID,FileType,ChapterName,ChapterType,Level,IsMustResponse,SortNumber,ParentChapterID,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@FileID,@BidsectionID,@FileType,@ChapterName,@ChapterType,@Level,@IsMustResponse,@SortNumber,@ParentChapterID,@Creator,@CreateTime,@Updator,@UpdateTime)");
            StringBuilder sqlRecord = new StringBuilder();
            sqlRecord.Append("INSERT INTO tb_FileChapterRecord (ID,FileID,BidderID,ChapterID,PageNumber,FileType) VALUES (@ID,@FileID,@BidderID,@ChapterID,@PageNumber,@FileType)");
            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            using (IDbTransaction trans = conn.BeginTransaction())
            {
                int totalRow = 0;
                foreach (var item in lstChapter)
                {
                    int row = conn.Execute(strSql.ToString(), item, trans);
                    totalRow += row;
                }

                foreach (var item in lstRecord)
                {
                    int row = conn.Execute(sqlRecord.ToString(), item, trans);
                    totalRow += row;
                }
                // Each insert should add one row, so success means the total equals both counts
                // together: 4 chapters and 6 records must give 10. Any shortfall rolls everything
                // back, and two empty lists give 0 == 0 and commit. An exception from Execute
                // skips Commit, and the transaction is disposed uncommitted.
                bool result = totalRow == (lstChapter.Count + lstRecord.Count);
                if (result)
                {
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
                return result;
            }
        }
    }
}
