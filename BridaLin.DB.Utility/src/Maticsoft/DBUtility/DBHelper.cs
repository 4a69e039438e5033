/*
 * Wraps Dapper access to a SQL Server or MySQL database that is chosen by configuration. The
 * constructor reads three connection-string entries once per instance. Each time a connection is
 * opened, connName picks the provider, and OpenConnection and OpenConnectionMC store the matching
 * dbType on the instance. The paging methods send a PPModel's values to the stored procedures
 * SP_GetPageList or SP_GetTablePageList, then read the total row count from an output parameter
 * after the rows are fetched. Most failures are logged and returned as empty lists, null or empty
 * strings rather than thrown.
 */
using Dapper;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Configuration;
using BridaLin.DB.Utility;
using BridaLin.Log.Utility;
using BridaLin.Model;
namespace Maticsoft.DBUtility
{
    /// <summary>
    /// 数据库操作
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// Main connection string from the connString entry; it is empty if the entry could not be
        /// read.
        /// </summary>
        private string connString = string.Empty;

        /// <summary>
        /// Second connection string from the connStringMC entry; only OpenConnectionMC uses it.
        /// </summary>
        private string connStringMC = string.Empty;

        /// <summary>
        /// 数据库连接类型名称
        /// </summary>
        private string connName = "SQLServer";
        /// <summary>
        /// 数据库类型
        /// </summary>
        public DBType dbType = DBType.MSSQL;
        private readonly bool bReadConfig = false;
        /// <summary>
        /// Inside IIS the app domain's friendly name contains W3SVC, so the web configuration is
        /// read; otherwise the application's own config file is read. If the connString entry is
        /// missing, the indexer returns null and ToString throws; that is caught, logged and turned
        /// into an empty string.
        /// </summary>
        public static string getConnStr()
        {
            string connStr = string.Empty;
            //是否为WebService模式
            string appForSite = Thread.GetDomain().FriendlyName;
            try
            {
                if (appForSite.Contains("W3SVC"))
                {
                    connStr = WebConfigurationManager.ConnectionStrings["connString"].ToString();

                }
                else
                {
                    connStr = ConfigurationManager.ConnectionStrings["connString"].ToString();
                }
            }
            catch (Exception ex)
            {
                Trace.Error("读取配置文件异常" , ex);
                connStr = string.Empty;
            }
            return connStr;
        }

        /// <summary>
        /// 获取连接字符串
        /// </summary>
        /// <returns></returns>
        public static string getConnStrMC()
        {
            string connStr = string.Empty;
            //是否为WebService模式
            string appForSite = Thread.GetDomain().FriendlyName;
            try
            {
                // Same lookup as getConnStr, but for the connStringMC entry.
                if (appForSite.Contains("W3SVC"))
                {
                    connStr = WebConfigurationManager.ConnectionStrings["connStringMC"].ToString();

                }
                else
                {
                    connStr = ConfigurationManager.ConnectionStrings["connStringMC"].ToString();
                }
            }
            catch (Exception ex)
            {
                Trace.Error("读取配置文件异常", ex);
                connStr = string.Empty;
            }
            return connStr;
        }

        /// <summary>
        /// The provider name is kept as a connection-string entry, so
        /// ConnectionStringSettings.ToString returns its connection string value, expected to be
        /// SQLServer or MySQL. A missing entry gives an empty string, which OpenConnection treats
        /// as MySQL.
        /// </summary>
        public static string getConnName()
        {
            string connStr = string.Empty;
            //是否为WebService模式
            string appForSite = Thread.GetDomain().FriendlyName;
            try
            {
                if (appForSite.Contains("W3SVC"))
                {
                    connStr = WebConfigurationManager.ConnectionStrings["connName"].ToString();

                }
                else
                {
                    connStr = ConfigurationManager.ConnectionStrings["connName"].ToString();
                }
            }
            catch (Exception ex)
            {
                Trace.Error("读取配置文件异常", ex);
                connStr = string.Empty;
            }
            return connStr;
        }

        public DBHelper()
        {
            // Configuration is read only here, so later changes to the config file are seen only
            // by new instances.
            connString = getConnStr();
            connName = getConnName();
            connStringMC = getConnStrMC();
        }
        /// <summary>
        /// 打开数据库链接
        /// </summary>
        /// <returns></returns>
        public IDbConnection OpenConnection(int count = 0)
        {
            IDbConnection conn = null;
            try
            {
                // The match is exact and case-sensitive. Only SQLServer selects SqlConnection;
                // MySQL, mysql, an empty name or any other value falls to MySqlConnection. The
                // DBType aliases play no part here, and dbType is overwritten on every call.
                switch (connName)
                {
                    case "SQLServer":
                        dbType = BridaLin.DB.Utility.DBType.MSSQL;
                        conn = new SqlConnection(connString);
                        break;
                    case "MySQL":
                        dbType = BridaLin.DB.Utility.DBType.MYSQL;
                        conn = new MySqlConnection(connString);
                        break;
                    default:
                        dbType = BridaLin.DB.Utility.DBType.MYSQL;
                        conn = new MySqlConnection(connString);
                        break;
                }
                conn.Open();
                return conn;
            }
            catch (Exception ex)
            {
                Trace.Error("打开数据库链接失败", ex);
                // Each failure retries with count one higher. Starting from 0 this allows up to
                // six attempts (count 0 to 5). The attempt at count 5 fails this check, so the
                // method returns null and callers can receive null.
                if (count <= 4)
                {
                    // The assignment also changes count in this frame, and the finally block below
                    // sees that new value.
                    return OpenConnection(count = count + 1);
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                if (count >= 10)
                {
                    throw new Exception("网络异常");
                }
            }
        }


        /// <summary>
        /// 按连接名打开数据库链接（只配置了一个库：连接名都指向 connString）
        /// </summary>
        public IDbConnection OpenConnection(Enum connection)
        {
            return OpenConnection(0);
        }

        /// <summary>
        /// 数据库标识
        /// </summary>
        public enum DatabaseId
        {
            /// <summary>
            /// This is the only member. An enum value can be passed to OpenConnection(Enum), which
            /// ignores it.
            /// </summary>
            EasyBid
        }

        /// <summary>
        /// 打开弹框数据库链接
        /// </summary>
        /// <returns></returns>
        public IDbConnection OpenConnectionMC(int count = 0)
        {
            IDbConnection conn = null;
            try
            {
                // This uses the same connName as the main connection, so both databases are opened
                // with the same provider.
                switch (connName)
                {
                    case "SQLServer":
                        dbType = BridaLin.DB.Utility.DBType.MSSQL;
                        conn = new SqlConnection(connStringMC);
                        break;
                    case "MySQL":
                        dbType = BridaLin.DB.Utility.DBType.MYSQL;
                        conn = new MySqlConnection(connStringMC);
                        break;
                    default:
                        dbType = BridaLin.DB.Utility.DBType.MYSQL;
                        conn = new MySqlConnection(connStringMC);
                        break;
                }
                conn.Open();
                return conn;
            }
            catch (Exception ex)
            {
                Trace.Error("打开数据库链接失败", ex);
                // Same retry rule as OpenConnection: at most six attempts, then null.
                if (count <= 4)
                {
                    return OpenConnectionMC(count = count + 1);
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                if (count >= 10)
                {
                    throw new Exception("网络异常");
                }
            }
        }
        /// <summary>
        /// 执行存储过程返回实体列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ppm"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<T> PageList<T>(PPModel ppm, ref int total)
        {
            List<T> ret = new List<T>();
            try
            {
                // This overload always sends the MySQL parameter names, whatever connName says;
                // dbType is not checked.
                DynamicParameters objparm = new DynamicParameters(new
                {
                    p_table = ppm.TableName,
                    p_fields = ppm.Fields,
                    p_page_size = ppm.PageSize,
                    p_page_index = ppm.PageIndex,
                    p_order = ppm.Order,
                    p_query = ppm.Query
                });
                objparm.Add("@p_total_rows", null, DbType.Int32, ParameterDirection.Output, null, null, null);
                // If OpenConnection gives up and returns null, Query throws. The catch below then
                // returns the empty list and leaves total and TotalNum unchanged.
                using (IDbConnection openConn = this.OpenConnection(0))
                {
                    ret = openConn.Query<T>("SP_GetPageList", objparm, commandType: CommandType.StoredProcedure).ToList<T>();
                }
                // The output parameter is read after the connection is disposed. Query buffers all
                // rows by default, so the procedure has finished and the value has been set.
                total = objparm.Get<Int32>("@p_total_rows");
                ppm.TotalNum = objparm.Get<Int32>("@p_total_rows");
                return ret;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return ret;
            }
        }
        /// <summary>
        /// Sets dbType from connName as OpenConnection does, so a fresh instance sends the parameter
        /// set of the configured database's paging procedure.
        /// </summary>
        public List<T> PageList<T>(PPModel ppm)
        {
            List<T> ret = new List<T>();
            try
            {
                this.dbType = this.connName == "SQLServer" ? DBType.MSSQL : DBType.MYSQL;
                if (this.dbType == DBType.MYSQL)
                {
                    DynamicParameters objparm = new DynamicParameters(new
                    {
                        p_table = ppm.TableName,
                        p_fields = ppm.Fields,
                        p_page_size = ppm.PageSize,
                        p_page_index = ppm.PageIndex,
                        p_order = ppm.Order,
                        p_query = ppm.Query
                    });
                    objparm.Add("@p_total_rows", null, DbType.Int32, ParameterDirection.Output, null, null, null);
                    using (IDbConnection openConn = this.OpenConnection(0))
                    {
                        ret = openConn.Query<T>("SP_GetPageList", objparm, commandType: CommandType.StoredProcedure).ToList<T>();
                    }
                    ppm.TotalNum = objparm.Get<Int32>("@p_total_rows");
                }
                else if (this.dbType == DBType.MSSQL)
                {
                    // The SQL Server procedure takes other parameter names and no field list, so
                    // ppm.Fields is not sent; its total comes back in @count.
                    var p = new DynamicParameters(new
                    {
                        table = ppm.TableName,
                        query = ppm.Query,
                        orderby = ppm.Order,
                        currentpage = ppm.PageIndex,
                        pagesize = ppm.PageSize
                    });
                    p.Add("@count", null, DbType.Int32, ParameterDirection.Output, null, null, null);
                    using (IDbConnection openConn = this.OpenConnection(0))
                    {
                        ret = openConn.Query<T>("SP_GetPageList", p, commandType: CommandType.StoredProcedure).ToList<T>();
                    }
                    ppm.TotalNum = p.Get<Int32>("@count");
                }
                // On success ppm.TotalNum holds the total. On failure TotalNum keeps its earlier
                // value, and ret is whatever it held when the exception was thrown.
                return ret;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return ret;
            }

        }
        /// <summary>
        /// Calls SP_GetTablePageList with only the table name, order, page index and page size;
        /// ppm.Fields and ppm.Query are not sent. Unlike PageList, a failure returns null rather
        /// than an empty list, and total is left unchanged.
        /// </summary>
        public List<T> TablePageList<T>(PPModel ppm, ref int total)
        {
            try
            {
                List<T> ret = new List<T>();
                //组装存储过程参数
                var p = new DynamicParameters(new
                {
                    tablename = ppm.TableName,
                    orderfld = ppm.Order,
                    currentpage = ppm.PageIndex,
                    pagesize = ppm.PageSize
                });
                p.Add("@count", null, DbType.Int32, ParameterDirection.Output, null, null, null);

                // This always uses the connString database with the provider taken from connName,
                // but the parameter names are the same for either provider.
                using (IDbConnection openConn = this.OpenConnection(0))
                {
                    ret = openConn.Query<T>("SP_GetTablePageList", p, commandType: CommandType.StoredProcedure).ToList<T>();
                }
                total = p.Get<Int32>("@count");
                return ret;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// Takes a caller-supplied MySQL connection but disposes it when done, so the caller cannot
        /// reuse it afterwards. It sends the MySQL parameter names to the same procedure
        /// name.
        /// </summary>
        public List<T> PageList<T>(PPModel ppm, MySqlConnection openConn, ref int total)
        {
            try
            {
                List<T> ret = new List<T>();
                //组装存储过程参数
                var p = new DynamicParameters(new
                {
                    p_table = ppm.TableName,
                    p_fields = ppm.Fields,
                    p_page_size = ppm.PageSize,
                    p_page_index = ppm.PageIndex,
                    p_order = ppm.Order,
                    p_query = ppm.Query
                });
                p.Add("@p_total_rows", null, DbType.Int32, ParameterDirection.Output, null, null, null);

                using (IDbConnection conn = openConn)
                {
                    ret = conn.Query<T>("SP_GetPageList", p, commandType: CommandType.StoredProcedure).ToList<T>();
                }
                // As in the other overloads, the output value is read after the using block has
                // disposed the connection.
                total = p.Get<Int32>("@p_total_rows");
                return ret;
            }
            catch (Exception ex)
            {
                // Failure returns null, as in TablePageList, and total keeps its earlier value.
                LogHelper.WriteException(ex);
                return null;
            }
        }
    }
}
