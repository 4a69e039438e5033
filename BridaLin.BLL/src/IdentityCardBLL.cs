using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using Newtonsoft.Json;
using BridaLin.Log.Utility;

namespace BridaLin.BLL
{
    /// <summary>
    /// 身份证
    /// </summary>
    public class IdentityCardBLL : IIdentityCardBLL
    {
        /// <summary>
        /// 数据交互对象实例
        /// </summary>
        private readonly IIdentityCardDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dal">数据交互对象实例</param>
        public IdentityCardBLL(IIdentityCardDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public IdentityCardBLL()
        {
            dal = new IdentityCardDAL();
        }

        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(IdentityCardModel model)
        {
            return dal.Insert(model);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(IdentityCardModel model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(string id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IdentityCardModel GetModel(string id)
        {
            return dal.GetModel(id);
        }
    }
}
