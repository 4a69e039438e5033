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
    /// 数据访问类:ReEvalRecordDAL
    /// </summary>
    public class ReEvalRecordDAL : IReEvalRecordDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(ReEvalRecordModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ReEvalRecord (`ID`,`BidSectionID`,`StepID`,`StepName`,`CurrentStepID`,`CurrentStepName`,`Remark`,`IP`,`Mac`,`Creator`,`CreateName`,`CreateTime`) VALUES (@ID,@BidSectionID,@StepID,@StepName,@CurrentStepID,@CurrentStepName,@Remark,@IP,@Mac,@Creator,@CreateName,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
