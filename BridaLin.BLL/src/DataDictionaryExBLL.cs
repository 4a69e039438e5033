/*
 * Business layer for data dictionary entries that works directly with DataDictionaryVM and
 * forwards each call to an IDataDictionaryExDAL, injected or defaulting to DataDictionaryExDAL.
 * Besides single-entry insert, update, delete and lookup by ID, it exposes per-enterprise
 * operations: listing the entries of one enterprise and restoring that enterprise's entries to
 * default values, plus a filtered, paged list driven by the fields of a view model.
 */
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.ViewModel;
using BridaLin.IBLL;

namespace BridaLin.BLL
{
    /// <summary>
    /// BLL实现
    /// </summary>
    public class DataDictionaryExBLL : IDataDictionaryExBLL
    {
        private readonly IDataDictionaryExDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataDictionaryExBLL(IDataDictionaryExDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataDictionaryExBLL()
        {
            this.dal = new DataDictionaryExDAL();
        }

        /// <summary>
        /// 插入新数据
        /// </summary>
        /// <param name="vm">VM对象</param>
        public bool Insert(DataDictionaryVM vm)
        {
            return dal.Insert(vm);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="vm">VM对象</param>
        public bool Update(DataDictionaryVM vm)
        {
            return dal.Update(vm);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="ID">数据唯一标识</param>
        public bool Delete(string ID)
        {
            return dal.Delete(ID);
        }

        /// <summary>
        /// 还原默认值
        /// </summary>
        /// <param name="EnterpriseID">企业ID</param>
        public bool RecoveryDefaultValue(string EnterpriseID)
        {
            // Acts on the entries of the given enterprise rather than on one ID; the returned flag
            // is whatever the DAL reports.
            return dal.RecoveryDefaultValue(EnterpriseID);
        }

        /// <summary>
        /// 根据ID，获取实体集合
        /// </summary>
        public List<DataDictionaryVM> GetDataDictionaryListByID(string EnterpriseID)
        {
            return dal.GetDataDictionaryListByID(EnterpriseID);
        }

        /// <summary>
        /// 获取列表，支持分页与查询
        /// </summary>
        public List<DataDictionaryVM> GetDataDictionaryList(DataDictionaryVM vm)
        {
            // Filter and paging values are carried in the view model itself, so the same type
            // serves as both query and result.
            return dal.GetDataDictionaryList(vm);
        }

        /// <summary>
        /// 查询单条数据
        /// </summary>
        public DataDictionaryVM GetDataDictionary(string ID)
        {
            return dal.GetDataDictionary(ID);
        }
    }
}
