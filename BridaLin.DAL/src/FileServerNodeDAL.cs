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
    /// 数据访问类:FileServerNodeDAL
    /// </summary>
    public class FileServerNodeDAL : IFileServerNodeDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetFileServerNodeList）
        /// </summary>
        public List<FileServerNodeModel> GetFileServerNodeList(FileServerNodeModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_FileServerNode");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<FileServerNodeModel>(strSql.ToString(), model).ToList();
            }
        }
    }
}
