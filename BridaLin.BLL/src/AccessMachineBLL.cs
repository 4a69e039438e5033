/*
 * Business layer for access machine records that forwards each insert, update, delete, single
 * lookup and filtered list call unchanged to an IAccessMachineDAL and returns its result. The DAL
 * is either supplied through the constructor or created as the default AccessMachineDAL, and no
 * validation or mapping happens at this level.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    /// <summary>
    /// 文件传输机服务器BLL层实现
    /// </summary>
    public class AccessMachineBLL : IAccessMachineBLL
    {
        /// <summary>
        /// Set once in a constructor and never reassigned; every method only reads it, so an
        /// instance holds no other state.
        /// </summary>
        private readonly IAccessMachineDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AccessMachineBLL(IAccessMachineDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public AccessMachineBLL()
        {
            // Default path when no DAL is supplied: binds the business layer to the concrete data
            // access class.
            this.dal = new AccessMachineDAL();
        }

        /// <summary>
        /// 插入新数据
        /// </summary>
        /// <param name="model">Model对象</param>
        public bool Insert(AccessMachineModel model)
        {
            return dal.Insert(model);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model">Model对象</param>
        public bool Update(AccessMachineModel model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id">数据对应的唯一标识</param>
        public bool Delete(string id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// 查询单条数据
        /// </summary>
        public AccessMachineModel GetModel(string id)
        {
            return dal.GetModel(id);
        }

        /// <summary>
        /// 获取实体集合
        /// </summary>
        public List<AccessMachineModel> GetList(AccessMachineDto dto)
        {
            return dal.GetList(dto);
        }
    }
}
