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
    /// 数据访问类:PriceEvalDetailsDAL
    /// </summary>
    public class PriceEvalDetailsDAL : IPriceEvalDetailsDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 增加数据（AddPriceEvalDetails）
        /// </summary>
        public bool AddPriceEvalDetails(PriceEvalModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_PriceEval (`ID`,`ProjectType`,`ProjectType_CValue`,`CValue`,`KValue`,`NHigh`,`NLow`,`MValue`,`GValue`,`YHigh`,`YLow`,`ControlPrice`,`AveragePrice`,`MiddleValue`,`Avaiable`,`AvaiableD`,`ReferenceValue`,`AverageH`,`AverageL`,`BidSectionID`,`ReservedFund`,`IsClearHighOrLow`) VALUES (@ID,@ProjectType,@ProjectType_CValue,@CValue,@KValue,@NHigh,@NLow,@MValue,@GValue,@YHigh,@YLow,@ControlPrice,@AveragePrice,@MiddleValue,@Avaiable,@AvaiableD,@ReferenceValue,@AverageH,@AverageL,@BidSectionID,@ReservedFund,@IsClearHighOrLow)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetPriceEvalDetails）
        /// </summary>
        public PriceEvalModel GetPriceEvalDetails(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_PriceEval WHERE BidSectionID=@bidSectionID LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<PriceEvalModel>(strSql.ToString(), new { bidSectionID }).FirstOrDefault();
            }
        }
    }
}
