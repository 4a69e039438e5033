/*
 * Names three database kinds; every other member is an alias that shares the value of MYSQL or
 * MSSQL.
 */
namespace BridaLin.DB.Utility
{
    public enum DBType
    {
        MYSQL,
        MSSQL,
        ORACLE,
        MySql = MYSQL, MySQL = MYSQL, Mysql = MYSQL, mysql = MYSQL, SqlServer = MSSQL, SQLServer = MSSQL, MsSql = MSSQL, MSSql = MSSQL
    }
}
