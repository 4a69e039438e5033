/*
 * Stores signature records for a bid section in tb_SignatureRecord using Dapper, with a fresh
 * DBHelper connection for each call. Single records are inserted, updated or deleted by ID. A
 * record is looked up by file name together with section id, and GetList returns all records of
 * one section. UpdateList applies the same full-row update to a batch of view models inside one
 * transaction. It commits only if every record matched a row.
 */
using Dapper;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Maticsoft.DBUtility;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;


namespace BridaLin.DAL
{
    /// <summary>
    /// SignatureRecordDAL数据访问类
    /// </summary>
    public class SignatureRecordDAL : ISignatureRecordDAL
    {
        /// <summary>
        /// Every method opens its own connection from this helper and disposes it when its using
        /// block ends.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(SignatureRecordModel model)
        {
            StringBuilder sbSql = new StringBuilder();
            // Every column, from ID through Remark, is taken from the model property of the same
            // name, so the caller sets the key and the audit fields.
            sbSql.Append("INSERT INTO tb_SignatureRecord (ID,BidsectionID,FileName,FileContent,UploadFileID,CurrentSignaturer,CheckOutTime,SignatureResult,Creater,CreateTime,Updater,UpdateTime,Remark) VALUES (@ID,@BidsectionID,@FileName,@FileContent,@UploadFileID,@CurrentSignaturer,@CheckOutTime,@SignatureResult,@Creater,@CreateTime,@Updater,@UpdateTime,@Remark)");

            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sbSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(SignatureRecordModel model)
        {
            StringBuilder sbSql = new StringBuilder();
            // ID appears only in the WHERE clause, so the key is never rewritten; every other
            // column is replaced by the model's value, and a missing ID gives false.
            sbSql.Append("UPDATE tb_signaturerecord SET BidsectionID=@BidsectionID,FileName=@FileName,FileContent=@FileContent,UploadFileID=@UploadFileID,CurrentSignaturer=@CurrentSignaturer,CheckOutTime=@CheckOutTime,SignatureResult=@SignatureResult,Creater=@Creater,CreateTime=@CreateTime,Updater=@Updater,UpdateTime=@UpdateTime,Remark=@Remark where ID=@ID");
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sbSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>	
        public bool Delete(System.Guid id)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete from tb_signaturerecord where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The Guid is sent as a string; true means at least one row was removed.
                return conn.Execute(sbSql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SignatureRecordModel GetModel(string FileName, string bidsectionID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select ID,BidsectionID,FileName,FileContent,UploadFileID,CurrentSignaturer,CheckOutTime,SignatureResult,Creater,CreateTime,Updater,UpdateTime,Remark from tb_signaturerecord  where FileName=@FileName and BidsectionID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The @id placeholder carries bidsectionID, not a record ID. The first row
                // matching both the file name and the section is returned, or null if there is
                // none.
                return conn.Query<SignatureRecordModel>(sbSql.ToString(), new { FileName = FileName, id = bidsectionID }).FirstOrDefault();
            }


        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        public List<SignatureRecordModel> GetList(string bidID)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(@"select ID,BidsectionID,FileName,FileContent,UploadFileID,CurrentSignaturer,CheckOutTime,SignatureResult,Creater,CreateTime,Updater,UpdateTime,Remark
            from tb_signaturerecord  
            where BidSectionID=@bidID");
            using (var conn = dbHelper.OpenConnection())
            {
                // ToList materialises the rows before the connection closes; a section with no
                // records yields an empty list, not null.
                var result = conn.Query<SignatureRecordModel>(sbSql.ToString(), new { bidID = bidID }).ToList();
                return result;
            }


        }

        #endregion  基本方法

        #region  扩展方法
        /// <summary>
        /// All updates run in one transaction, and the result is true only when the rows affected
        /// equal the number of records.
        /// </summary>
        public bool UpdateList(List<SignatureRecordVM> lstRecord)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("UPDATE tb_signaturerecord SET BidsectionID=@BidsectionID,FileName=@FileName,FileContent=@FileContent,UploadFileID=@UploadFileID,CurrentSignaturer=@CurrentSignaturer,CheckOutTime=@CheckOutTime,SignatureResult=@SignatureResult,Creater=@Creater,CreateTime=@CreateTime,Updater=@Updater,UpdateTime=@UpdateTime,Remark=@Remark where ID=@ID");
            bool result = false;
            using (var conn = dbHelper.OpenConnection())
            {
                using (var ideTrans = conn.BeginTransaction())
                {
                    int effectNum = 0;
                    foreach (var record in lstRecord)
                    {
                        // The same SQL runs once per record, with parameters bound from that
                        // record's properties, so each SignatureRecordVM must expose every name
                        // used in the statement.
                        effectNum = effectNum + conn.Execute(sbSql.ToString(), record, ideTrans);
                    }
                    // For example, three records where one ID no longer exists give 1 + 1 + 0 = 2,
                    // which is not equal to 3, so all three updates roll back. An empty list gives
                    // 0 == 0 and commits with true.
                    result = effectNum == lstRecord.Count ? true : false;
                    if (result)
                    {
                        ideTrans.Commit();
                    }
                    else
                    {
                        ideTrans.Rollback();
                    }
                    conn.Close();
                }
                return result;
            }
        }
        #endregion  扩展方法
    }
}
