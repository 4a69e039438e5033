namespace Maticsoft.DBUtility
{
    /// <summary>
    /// 读写连接（只配置了一个库：都指向 connString）
    /// </summary>
    public enum DBConnEnum
    {
        Read
    }

    /// <summary>
    /// 连接选项（只配置了一个库：都指向 connString）
    /// </summary>
    public enum ConnOption
    {
        TENDERPHASEFILE
    }

    /// <summary>
    /// 数据访问基类的连接定义
    /// </summary>
    public class BaseDAL
    {
        /// <summary>
        /// 连接类型
        /// </summary>
        public enum ConnTypeDef
        {
            Local_SqlServer
        }
    }
}
