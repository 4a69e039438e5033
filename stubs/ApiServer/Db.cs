// 替身（stand-in）：平台服务器替身读写 MariaDB 的小帮手（参数化 SQL，连接串取 App.config 的 connString）。
using System;
using System.Collections.Generic;
using System.Configuration;
using MySql.Data.MySqlClient;

namespace BridaLin.ApiServer
{
    /// <summary>
    /// 数据库访问
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// 连接串（测试可改）
        /// </summary>
        public static string ConnString = ConfigurationManager.ConnectionStrings["connString"] == null ? null : ConfigurationManager.ConnectionStrings["connString"].ConnectionString;

        private static MySqlCommand Command(MySqlConnection conn, string sql, object[] args)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// 查询；args 为 "@名", 值, "@名", 值 ...
        /// </summary>
        public static List<Dictionary<string, object>> Query(string sql, params object[] args)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (MySqlConnection conn = new MySqlConnection(ConnString))
            {
                conn.Open();
                using (MySqlDataReader reader = Command(conn, sql, args).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        }
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// 执行，返回影响行数
        /// </summary>
        public static int Execute(string sql, params object[] args)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnString))
            {
                conn.Open();
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 取一列的文本（空为 null）
        /// </summary>
        public static string Str(this Dictionary<string, object> row, string name)
        {
            object v;
            return row.TryGetValue(name, out v) && v != null ? (v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : v.ToString()) : null;
        }

        /// <summary>
        /// 取一列的整数（空为 0）
        /// </summary>
        public static int Int(this Dictionary<string, object> row, string name)
        {
            string s = row.Str(name);
            int i;
            return int.TryParse(s, out i) ? i : 0;
        }
    }
}
