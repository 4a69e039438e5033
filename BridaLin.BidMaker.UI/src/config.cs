using System;
using System.Data.SQLite;
using System.IO;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 本地设备清标库（SQLite）连接配置
    /// </summary>
    public static class config
    {
        /// <summary>
        /// 本地清标库文件：程序目录下 DB\EquipClear.db
        /// </summary>
        public static string DbFilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB", "EquipClear.db"); }
        }

        /// <summary>
        /// 清标库连接串；库文件不存在时先建库建表（后加的字段由 EquipClearDAL.AlterColumn/AlterColumnByEC 补上）
        /// </summary>
        public static string DataSource
        {
            get
            {
                string connStr = string.Format("Data Source={0};Version=3;", DbFilePath);
                if (!File.Exists(DbFilePath))
                {
                    CreateDataBase(connStr);
                }
                return connStr;
            }
        }

        /// <summary>
        /// 建清标步骤、字段定义、字段结果、响应表四张表
        /// </summary>
        private static void CreateDataBase(string connStr)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DbFilePath));
            string sql = @"create table if not exists tb_ECClearStep(StepID TEXT, StepName TEXT, StepType INTEGER, BidSectionID TEXT, IsPrePart INTEGER, SortNumber INTEGER, Creator TEXT, CreateTime DATETIME, Remark TEXT);
create table if not exists tb_ECFieldInfo(ID TEXT, FieldID TEXT, FieldName TEXT, SortNumber INTEGER, ClearStageType INTEGER, FieldType INTEGER, IsShow INTEGER, IsMust BOOLEAN, IsEdit BOOLEAN, IsRelation BOOLEAN, Algorithm TEXT, BidSectionID TEXT, CreateTime DATETIME, Creator TEXT, StepID TEXT, IsPrePart INTEGER);
create table if not exists tb_ECFieldResult(ID TEXT, ListID TEXT, FieldID TEXT, RowIndex INTEGER, ColIndex INTEGER, Value TEXT, BidSectionID TEXT, IsPrePart INTEGER, StepID TEXT, BidderID TEXT, BidderName TEXT, RoleType INTEGER, CreateTime DATETIME, Creator TEXT);
create table if not exists tb_ECResponseTable(ID TEXT, ItemName TEXT, ItemParentID TEXT, StepID TEXT, BidSectionID TEXT, IsPrePart INTEGER, SortNumber INTEGER, MaxLength INTEGER, Remark TEXT, IsCatalog INTEGER, Level INTEGER, Creator TEXT, CreateTime DATETIME, Updator TEXT, UpdateTime DATETIME, BidderID TEXT, BidderName TEXT, Value TEXT);";
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
