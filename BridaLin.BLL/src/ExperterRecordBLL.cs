/*
 * Business layer for links between experts and evaluation records, wrapping an IExperterRecordDAL.
 * Single and batch updates map view objects to models before the data-access call, and reads map
 * models back. The rate-content, audit and electronic-signature operations pass their arguments
 * straight through. Every method returns what the data-access object reports, with no extra checks
 * here.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
	/// <summary>
	/// 专家评标关联表业务逻辑实现
	/// </summary>
    public class ExperterRecordBLL : IExperterRecordBLL
    {
        /// <summary>
        /// Either injected or created as DAL.ExperterRecordDAL by the parameterless constructor.
        /// </summary>
        private readonly IExperterRecordDAL dal;
        public ExperterRecordBLL(IExperterRecordDAL _dal)
        {
            dal = _dal;
        }
        public ExperterRecordBLL()
        {
            dal = new DAL.ExperterRecordDAL();
        }

        public bool Insert(ExperterRecordVM viewModel)
        {
            ExperterRecordModel model = ModelToVMHelpers.ToModel<ExperterRecordVM, ExperterRecordModel>(viewModel);

            return dal.Insert(model);
        }

        public bool Update(ExperterRecordVM viewModel)
        {
            ExperterRecordModel model = ModelToVMHelpers.ToModel<ExperterRecordVM, ExperterRecordModel>(viewModel);
            return dal.Update(model);
        }
        /// <summary>
        /// 根据记录id更新候选人排名
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool UpdateHSTNameByRecordId(ExperterRecordVM viewModel)
        {
            // The full view object is mapped; which columns are written is up to
            // UpdateHSTNameByRecordId in the data-access layer.
            ExperterRecordModel model = ModelToVMHelpers.ToModel<ExperterRecordVM, ExperterRecordModel>(viewModel);
            return dal.UpdateHSTNameByRecordId(model);
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="lstRecord"></param>
        /// <returns></returns>
        public bool UpdateList(List<ExperterRecordVM> lstRecord)
        {
            // Records are mapped one by one in list order and sent in a single UpdateList call, so
            // how a partial failure is handled is left to the data-access object.
            List<ExperterRecordModel> lstExpertModel = new List<ExperterRecordModel>();
            foreach (ExperterRecordVM expertVM in lstRecord)
            {
                lstExpertModel.Add(ModelToVMHelpers.ToModel<ExperterRecordVM, ExperterRecordModel>(expertVM));
            }
            return dal.UpdateList(lstExpertModel);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public ExperterRecordVM GetVM(Guid id)
        {
            ExperterRecordModel model = dal.GetModel(id);
            // Null means not found and is returned as null.
            if (model != null)
                return ModelToVMHelpers.ToModel<ExperterRecordModel, ExperterRecordVM>(model);
            return null;
        }

        public IEnumerable<ExperterRecordVM> PageList(ExperterRecordVM vm, ref int total)
        {
            IEnumerable<ExperterRecordModel> list = dal.PageList(vm, ref total);
            List<ExperterRecordVM> resList = new List<ExperterRecordVM>();
            // Null from the data-access object becomes an empty list.
            if (list != null)
            {
                foreach (ExperterRecordModel model in list)
                {
                    resList.Add(ModelToVMHelpers.ToModel<ExperterRecordModel, ExperterRecordVM>(model));
                }
            }
            return resList;
        }
        public IEnumerable<ExperterRecordVM> PageList(ExperterRecordVM vm)
        {
            return dal.PageList(vm);
        }
        /// <summary>
        /// 获取专家评标关联附加信息
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public string GetRateContent(string recordID)
        {
            // The record id is a string here, not a Guid, and reaches the data-access object
            // unchanged.
            return dal.GetRateContent(recordID);
        }
        /// <summary>
        /// 更新专家评标关联附加信息
        /// </summary>
        /// <param name="expertRecord"></param>
        /// <returns></returns>
        public bool UpdateRateContent(ExperterRecordVM expertRecord)
        {
            // Unlike Update, the view object is passed without being mapped to a model.
            return dal.UpdateRateContent(expertRecord);
        }
        /// <summary>
        /// 专家是否入库审核
        /// </summary>
        /// <param name="experterID"></param>
        /// <returns></returns>
        public bool IsExperterAudit(string experterID)
        {
            // The expert id is passed as a string, with no parsing or validation here.
            return dal.IsExperterAudit(experterID);
        }
        /// <summary>
        /// 电子签名更新专家评标关联数据
        /// </summary>
        /// <param name="model">专家评标关联模型</param>
        /// <returns>更新结果</returns>
        public bool ESignUpdateExperterRecord(ExperterRecordModel model)
        {
            // Both signature methods take database models directly, so callers must build the
            // ExperterRecordModel themselves.
            return dal.ESignUpdateExperterRecord(model);
        }
        /// <summary>
        /// 专家评标完成签到电子签名
        /// </summary>
        /// <param name="model">专家评标关联模型</param>
        /// <returns>更新结果</returns>
        public bool ESignFinish(ExperterRecordModel model)
        {
            // Delegates unchanged; the boolean is the data-access object's result.
            return dal.ESignFinish(model);
        }
    }
}
