using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 数据上报
    /// </summary>
    public class DataReportBLL : IDataReportBLL
    {
        /// <summary>
        /// 数据交互对象实例
        /// </summary>
        private readonly IDataReportDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dal">数据交互对象实例</param>
        public DataReportBLL(IDataReportDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataReportBLL()
        {
            dal = new DataReportDAL();
        }

        /// <summary>
        /// 获取DataReportVM对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataReportVM GetDataReportVM(Guid id)
        {
            return dal.GetDataReportVM(id);
        }

        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(DataReportModel model)
        {
            return dal.Insert(model);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(DataReportModel model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 数据列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<DataReportVM> GetDataReportList(DataReportVM vm)
        {
            return dal.GetDataReportList(vm);
        }

        /// <summary>
        /// 获取数据上报对象
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public DataReportVM GetDataReportData(DataReportVM vm)
        {
            return dal.GetDataReportData(vm);
        }

        /// <summary>
        /// 删除数据上报
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool DeleteDataReport(DataReportVM vm)
        {
            return dal.DeleteDataReport(vm);
        }
    }
}
