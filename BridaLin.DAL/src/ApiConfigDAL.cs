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
    /// 数据访问类:ApiConfigDAL
    /// </summary>
    public class ApiConfigDAL : IApiConfigDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetSetApiList）
        /// </summary>
        public List<ApiConfigVM> GetSetApiList(ApiConfigVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ApiConfig WHERE (@ID IS NULL OR ID=@ID) AND (@EnterpriseID IS NULL OR EnterpriseID=@EnterpriseID) AND (@ProjectSourceID IS NULL OR ProjectSourceID=@ProjectSourceID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ApiConfigVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetSetModel）
        /// </summary>
        public ApiConfigVM GetSetModel(ApiConfigVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ApiConfig WHERE (@ID IS NULL OR ID=@ID) AND (@EnterpriseID IS NULL OR EnterpriseID=@EnterpriseID) AND (@ProjectSourceID IS NULL OR ProjectSourceID=@ProjectSourceID) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ApiConfigVM>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(ApiConfigVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ApiConfig (`ID`,`EnterpriseID`,`ProjectSourceID`,`ApiUrl`,`Remark`,`Creator`,`CreateTime`) VALUES (@ID,@EnterpriseID,@ProjectSourceID,@ApiUrl,@Remark,@Creator,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
