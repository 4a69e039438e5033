using System;
using System.Data;
using Maticsoft.DBUtility;
using MySql.Data.MySqlClient;

namespace BridaLin.DB.Utility
{
    /// <summary>
    /// MySQL ADO.NET 帮助类（报表按 DataTable 读取）
    /// </summary>
    public class MySqlHelperADO
    {
        /// <summary>
        /// 打开数据库链接
        /// </summary>
        public MySqlConnection OpenConnection(DBType dbType = DBType.MYSQL)
        {
            MySqlConnection conn = new MySqlConnection(DBHelper.getConnStr());
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 执行查询返回 DataTable
        /// </summary>
        public DataTable ExecuteDataTable(CommandType cmdType, string cmdText, MySqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            using (MySqlConnection conn = OpenConnection())
            using (MySqlCommand cmd = new MySqlCommand(cmdText, conn))
            {
                cmd.CommandType = cmdType;
                if (parameters != null)
                {
                    cmd.Parameters.AddRange(parameters);
                }
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }
    }
}
