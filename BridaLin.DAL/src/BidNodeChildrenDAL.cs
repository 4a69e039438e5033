/*
 * Reads and writes rows of tb_BidNodeChildren through Dapper, which fills each @parameter from the
 * BidNodeChildrenModel property of the same name and maps columns back onto it. Each method opens
 * its own connection from the dbHelper field inside a using block, so no connection or transaction
 * survives between calls. Single-row writes count as successful when at least one row was
 * affected. MultiDelete runs all its deletes in one transaction and commits only if the total of
 * affected rows equals the number of keys. Both PageList overloads pass paging settings to
 * dbHelper and build no SQL here.
 */
using System;
using System.Text;
using BridaLin.Model;
using BridaLin.ViewModel;
using System.Collections.Generic;
using BridaLin.IDAL;
using System.Linq;
using Maticsoft.DBUtility;
using Dapper;

namespace BridaLin.DAL
{
  public   class BidNodeChildrenDAL: IBidNodeChildrenDAL
    {	
          /// <summary>
          /// Created once per DAL instance and shared by every method for opening connections and
          /// running paged queries.
          /// </summary>
          private readonly DBHelper dbHelper = new DBHelper();
        
        #region 函数
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="model">对象</param>
        /// <returns></returns>
           public bool Insert(BidNodeChildrenModel model)
           {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("INSERT INTO tb_BidNodeChildren (ID,ParentNodeID,NodeName,NodeChinese,NodeSate,Remark,BidSectionID,DynamicID) ");
            // Renaming a model property or a table column means changing it in both strings,
            // because Dapper binds @ID and the rest by property name.
            strSql.Append("VALUES (@ID,@ParentNodeID,@NodeName,@NodeChinese,@NodeSate,@Remark,@BidSectionID,@DynamicID)");

            using (var conn = dbHelper.OpenConnection())
            {
                // Execute returns the number of affected rows, so a successful single insert gives
                // 1 and true.
                return conn.Execute(strSql.ToString(), model) > 0;
            }
           }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model">对象</param>
        /// <returns></returns>
          public bool Update(BidNodeChildrenModel model)
          {
            StringBuilder strSql=new StringBuilder();
            // ID is set to the same value it is matched on, so the key never changes while every
            // other column is overwritten from the model, including with null where a property is
            // null.
            strSql.Append("UPDATE tb_BidNodeChildren SET ID=@ID,ParentNodeID=@ParentNodeID,NodeName=@NodeName,NodeChinese=@NodeChinese,NodeSate=@NodeSate,Remark=@Remark,BidSectionID=@BidSectionID,DynamicID=@DynamicID ");
            strSql.Append("Where ID=@ID");
            using (var conn = dbHelper.OpenConnection())
            {
                // Yields false when no row has the model's ID.
                return conn.Execute(strSql.ToString(), model) > 0;
            }
          }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">主键</param>
          public bool Delete(Guid id)
          {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete tb_BidNodeChildren where ID=@id");

            using (var conn = dbHelper.OpenConnection())
            {
                // The key is bound as the Guid's string text, whereas GetModel binds the Guid
                // value itself.
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0;
            }
          }

          /// <summary>
          /// 批量删除
          /// </summary>
          /// <param name="ids">主键数据集合</param>
          public bool MultiDelete(string[] ids)
          {
              var isExcuteSuccess = false;
              // The ids are copied into a list before the connection opens, and this list's Count
              // is what the affected-row total is checked against.
              List<string> listModuleAction = new List<string>();//待删除主键集合
              foreach (var id in ids)
              {
                  listModuleAction.Add(id);
              }
              using (var conn = dbHelper.OpenConnection())
              {
                  using (var transaction = conn.BeginTransaction())
                  {
                      int count = 0;//用于判断成功的条数
                      foreach (var id in listModuleAction)//遍历批量执行删除操作
                      {
                          // Each delete runs inside the same transaction, so a rollback undoes all
                          // of them together.
                          count += conn.Execute("delete tb_BidNodeChildren where ID=@id", new { id = id }, transaction);
                      }
                      // Example: ids {a, b, a} give 1 + 1 + 0 = 2 against a count of 3, so nothing
                      // is deleted and false is returned. An empty array gives 0 == 0, commits and
                      // returns true.
                      isExcuteSuccess = count == listModuleAction.Count;//执行批量操作的次数和集合的数目是否相同
                      if (isExcuteSuccess)//如果相同则提交，反之回滚
                          transaction.Commit();
                      else
                          transaction.Rollback();
                      conn.Close();
                  }
                  return isExcuteSuccess;
              }
          }
        /// <summary>
        /// 得到一个对象
        /// </summary>
        /// <param name="id">主键</param>
          public BidNodeChildrenModel GetModel(Guid  id)
          {
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ParentNodeID,NodeName,NodeChinese,NodeSate,Remark,BidSectionID,DynamicID from tb_BidNodeChildren ");
			strSql.Append(" where ID=@id");

            using (var conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault returns null when no row has this key.
                return conn.Query<BidNodeChildrenModel>(strSql.ToString(), new { id = id}).FirstOrDefault();
            }
 
          }
        
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<BidNodeChildrenModel> PageList(BidNodeChildrenVM vm, ref int total)
        {
            // Only PageIndex and PageSize are read from vm, so no other field of the view model
            // filters the page. Ordering by ID ascending fixes the order of rows across pages.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_BidNodeChildren"
            };
            // total is passed by ref so the row count can come back alongside the page.
            return dbHelper.PageList<BidNodeChildrenModel>(pp, ref total);
        }

		public IEnumerable<BidNodeChildrenVM> PageList(BidNodeChildrenVM vm)
        {
            // TotalNum is seeded from vm, and after the query pp.TotalNum is copied back. The
            // caller therefore reads the count from the view model it passed in.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum=vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_BidNodeChildren"
            };
            // Rows are mapped onto BidNodeChildrenVM rather than onto the entity model.
            var result = dbHelper.PageList<BidNodeChildrenVM>(pp);
            vm.TotalNum = pp.TotalNum;
            return result;
        }
        #endregion
    }
}
