/*
 * Stores chapter positions within bid files in tb_FileChapterRecord, each row naming a file,
 * bidder, chapter, page number and file type. Writes follow the single-row pattern, where success
 * means at least one affected row. MultiDelete applies its deletes atomically and commits only
 * when each ID removed one row. GetList fetches every row for one section through SectionSourceID.
 * PageList passes only page settings to DBHelper.PageList and returns the count through the view
 * model.
 */
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using Dapper;
using System.Linq;
using System.Text;
using System.Data;
using BridaLin.DB.Utility;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:FileChapterRecord
    /// </summary>
    public class FileChapterRecordDAL : IFileChapterRecordDAL
    {
        /// <summary>
        /// Holds no connection; each method opens and disposes its own connection inside a using
        /// block.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        public FileChapterRecordDAL()
        { }
        #region  基本方法

        public bool Insert(FileChapterRecordModel model)
        {
            StringBuilder mySql = new StringBuilder();
            // All six values, ID included, come from the model. The caller supplies the key.
            mySql.Append("INSERT INTO tb_FileChapterRecord (ID,FileID,BidderID,ChapterID,PageNumber,FileType) VALUES (@ID,@FileID,@BidderID,@ChapterID,@PageNumber,@FileType)");

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(mySql.ToString(), model) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(FileChapterRecordModel model)
        {
            StringBuilder mySql = new StringBuilder();
            // Overwrites all five data columns. ID is set to itself and also locates the row.
            mySql.Append("UPDATE tb_FileChapterRecord SET ID=@ID,FileID=@FileID,BidderID=@BidderID,ChapterID=@ChapterID,PageNumber=@PageNumber,FileType=@FileType Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(mySql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete from tb_FileChapterRecord where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // The Guid is bound as its string text.
                return conn.Execute(mySql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }

        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string strSql = "delete from tb_FileChapterRecord where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int returnValue = 0;
                    foreach (string id in ids)
                    {
                        returnValue += conn.Execute(strSql, new { id = id }, trans);
                    }
                    // For ids {"a","a"} the second delete finds nothing, so the sum is 1 + 0 = 1 ≠
                    // 2 and the batch rolls back. An empty array commits and returns true.
                    result = returnValue == ids.Length ? true : false;
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return result;
            }
        }





        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public FileChapterRecordModel GetModel(Guid id)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("select ID,FileID,BidderID,ChapterID,PageNumber,FileType from tb_FileChapterRecord ");
            mySql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // FirstOrDefault gives null when no row has this ID.
                return conn.Query<FileChapterRecordModel>(mySql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        public List<FileChapterRecordVM> GetList(string bidsectionID)
        {
            StringBuilder mySql = new StringBuilder();
            // The interpolated verbatim string has no holes, so the section ID still reaches the
            // query only as the bound parameter @id. The line break inside it is plain SQL
            // whitespace.
            mySql.Append($@"select  * from tb_filechapterrecord  
                            where SectionSourceID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // Returns all rows whose SectionSourceID equals the argument, or an empty list if
                // there are none. There is no ORDER BY, so the database decides the row order.
                return conn.Query<FileChapterRecordVM>(mySql.ToString(), new { id = bidsectionID }).ToList();
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<FileChapterRecordVM> PageList(FileChapterRecordVM vm)
        {
            // Only PageIndex, PageSize and TotalNum come from vm, and rows are ordered by ID
            // ascending.
            PPModel m = new PPModel();

            m.PageIndex = vm.PageIndex;
            m.PageSize = vm.PageSize;
            m.TotalNum = vm.TotalNum;
            m.Order = " ID ASC";
            m.TableName = "tb_FileChapterRecord";
            var result = dbHelper.PageList<FileChapterRecordVM>(m);
            // Copies m.TotalNum, as left by DBHelper.PageList, back onto vm for the caller.
            vm.TotalNum = m.TotalNum;
            return result;
        }

        #endregion  基本方法
    }
}
