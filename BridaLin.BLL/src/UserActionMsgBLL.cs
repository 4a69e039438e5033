/*
 * Business layer for user action message records that passes insert, update, delete and lookup by
 * ID straight to an IUserActionMsgDAL and returns its result, with no checks or mapping in
 * between.
 */
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.Model;

namespace BridaLin.BLL
{
    public class UserActionMsgBLL : IUserActionMsgBLL
    {
        /// <summary>
        /// Assigned once by either constructor; the parameterless one builds a UserActionMsgDAL,
        /// the other accepts any implementation, such as a substitute in tests.
        /// </summary>
        private readonly IUserActionMsgDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserActionMsgBLL(IUserActionMsgDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserActionMsgBLL()
        {
            this.dal = new UserActionMsgDAL();
        }

        /// <summary>
        /// 插入新数据
        /// </summary>
        /// <param name="model">Model对象</param>
        public bool Insert(UserActionMsgModel model)
        {
            return dal.Insert(model);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model">Model对象</param>
        public bool Update(UserActionMsgModel model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="ID">数据对应的唯一标识</param>
        public bool Delete(string ID)
        {
            return dal.Delete(ID);
        }

        /// <summary>
        /// 查询单条数据
        /// </summary>
        public UserActionMsgModel GetModel(string ID)
        {
            // The DAL alone decides what a lookup with an unknown ID returns.
            return dal.GetModel(ID);
        }
    }

}
