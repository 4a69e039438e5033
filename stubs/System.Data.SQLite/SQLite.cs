// 替身（stand-in）：代替 System.Data.SQLite（其 net48 包在此处无法还原/加载）。
// 只声明代码用到的类型与成员（SQLiteConnection、SQLiteCommand、SQLiteDataAdapter、SQLiteDataReader、
// SQLiteTransaction），全部交给 Mono 自带的 Mono.Data.Sqlite（GAC 中，依赖系统的 libsqlite3）真正执行。
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    /// <summary>
    /// SQLite 连接
    /// </summary>
    public class SQLiteConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SQLiteConnection(string connectionString)
        {
            Inner = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public SQLiteTransaction BeginTransaction()
        {
            return new SQLiteTransaction(this, Inner.BeginTransaction());
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    /// <summary>
    /// SQLite 事务（整个连接范围）
    /// </summary>
    public class SQLiteTransaction : DbTransaction
    {
        private readonly SQLiteConnection connection;
        private readonly SqliteTransaction inner;

        internal SQLiteTransaction(SQLiteConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        public override IsolationLevel IsolationLevel
        {
            get { return inner.IsolationLevel; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection.Inner; }
        }

        public override void Commit()
        {
            inner.Commit();
        }

        public override void Rollback()
        {
            inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// SQLite 命令
    /// </summary>
    public class SQLiteCommand : IDisposable
    {
        internal readonly SqliteCommand Inner;
        private SQLiteConnection connection;

        public SQLiteCommand()
        {
            Inner = new SqliteCommand();
        }

        public SQLiteCommand(string commandText, SQLiteConnection connection)
            : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText
        {
            get { return Inner.CommandText; }
            set { Inner.CommandText = value; }
        }

        public SQLiteConnection Connection
        {
            get { return connection; }
            set
            {
                connection = value;
                Inner.Connection = value == null ? null : value.Inner;
            }
        }

        public SQLiteParameterCollection Parameters
        {
            get { return new SQLiteParameterCollection(Inner.Parameters); }
        }

        public int ExecuteNonQuery()
        {
            return Inner.ExecuteNonQuery();
        }

        public SQLiteDataReader ExecuteReader()
        {
            return new SQLiteDataReader(Inner.ExecuteReader());
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    /// <summary>
    /// SQLite 命令参数集合
    /// </summary>
    public class SQLiteParameterCollection
    {
        private readonly SqliteParameterCollection inner;

        internal SQLiteParameterCollection(SqliteParameterCollection inner)
        {
            this.inner = inner;
        }

        public void AddWithValue(string parameterName, object value)
        {
            inner.AddWithValue(parameterName, value);
        }
    }

    /// <summary>
    /// SQLite 只进读取器
    /// </summary>
    public class SQLiteDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal SQLiteDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public object this[string name]
        {
            get { return inner[name]; }
        }

        public bool Read()
        {
            return inner.Read();
        }

        public void Close()
        {
            inner.Close();
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }

    /// <summary>
    /// SQLite 数据适配器
    /// </summary>
    public class SQLiteDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter inner;

        public SQLiteDataAdapter(SQLiteCommand cmd)
        {
            inner = new SqliteDataAdapter(cmd.Inner);
        }

        public int Fill(DataTable dataTable)
        {
            return inner.Fill(dataTable);
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }
}
