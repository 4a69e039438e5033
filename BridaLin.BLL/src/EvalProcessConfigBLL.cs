/*
 * Business layer for evaluation-process configuration rows, which stores data through an
 * IEvalProcessConfigDAL and maps between EvalProcessConfigVM and EvalProcessConfigModel with
 * ModelToVMHelpers.ToModel. Most methods are single-call pass-throughs. GetVMByBidID instead works
 * as get-or-create, so a bid section ends up with a configuration row whenever the fallback insert
 * succeeds. The paged PageList maps each model to a view model, while the unpaged overload returns
 * the DAL's view models directly.
 */
using System;
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 评标评审流程设置表baseBLL接口
    /// </summary>
    public class EvalProcessConfigBLL : IEvalProcessConfigBLL
    {
        /// <summary>
        /// Chosen once by a constructor and shared by every method afterwards.
        /// </summary>
        private readonly IEvalProcessConfigDAL dal;

        public EvalProcessConfigBLL(IEvalProcessConfigDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// The default constructor builds the concrete EvalProcessConfigDAL.
        /// </summary>
        public EvalProcessConfigBLL()
        {
            dal = new EvalProcessConfigDAL();
        }
        /// <summary>
        /// 新增方法
        /// </summary>
        public bool Insert(EvalProcessConfigVM viewModel)
        {
            EvalProcessConfigModel EvalProcessConfigModel = System.ModelToVMHelpers.ToModel<EvalProcessConfigVM, EvalProcessConfigModel>(viewModel);
            return dal.Insert(EvalProcessConfigModel);
        }

        /// <summary>
        /// 修改方法
        /// </summary>
        public bool Update(EvalProcessConfigVM viewModel)
        {
            EvalProcessConfigModel EvalProcessConfigModel = System.ModelToVMHelpers.ToModel<EvalProcessConfigVM, EvalProcessConfigModel>(viewModel);
            return dal.Update(EvalProcessConfigModel);
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }

        /// <summary>
        /// 实体方法
        /// </summary>
        public EvalProcessConfigVM GetVM(Guid id)
        {
            // A null from the DAL comes back as null rather than as an empty view model.
            EvalProcessConfigModel model = dal.GetModel(id);
            if (model != null)
                return System.ModelToVMHelpers.ToModel<EvalProcessConfigModel, EvalProcessConfigVM>(model);

            return null;
        }

        public EvalProcessConfigVM GetVMByBidID(string bidID)
        {
            // Looks the configuration up by bid section ID through the string overload of
            // GetModel, unlike GetVM, which takes the row's Guid.
            EvalProcessConfigModel model = dal.GetModel(bidID);
            if (model != null)
                return System.ModelToVMHelpers.ToModel<EvalProcessConfigModel, EvalProcessConfigVM>(model);

            else
            {
                // No configuration exists yet, so a default one is built with a fresh ID, the
                // current time, ProcessType 2 and the given bid section. It is then stored so that
                // later calls find this row instead of building another.
                model = new EvalProcessConfigModel();
                model.ID = Guid.NewGuid().ToString();
                model.CreateTime = DateTime.Now;
                model.ProcessType = 2;
                model.BidSectionID = bidID;
                // The mapped view model is returned only after a successful insert; a failed
                // insert gives null.
                if (dal.Insert(model))
                {
                    return System.ModelToVMHelpers.ToModel<EvalProcessConfigModel, EvalProcessConfigVM>(model);
                }
                else
                    return null;
             
            }
        }

        /// <summary>
        /// 带排序和分页的列表方法
        /// </summary>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<EvalProcessConfigVM> PageList(EvalProcessConfigVM vm, ref int total)
        {
            // total is passed by ref so the DAL can report the overall row count alongside the
            // returned page.
            IEnumerable<EvalProcessConfigModel> models = dal.PageList(vm, ref total);
            List<EvalProcessConfigVM> viewModels = new List<EvalProcessConfigVM>();
            // A null result from the DAL becomes an empty list, so callers can enumerate it
            // without a null check; otherwise each model is mapped in order.
            if (models != null)
            {
                foreach (var model in models)
                {
                    viewModels.Add(System.ModelToVMHelpers.ToModel<EvalProcessConfigModel, EvalProcessConfigVM>(model));
                }
            }
            return viewModels;
        }

        /// <summary>
        /// 不带排序和分页的列表方法
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<EvalProcessConfigVM> PageList(EvalProcessConfigVM vm)
        {
            // Unpaged overload: it has no total and no mapping, and the DAL's view models are
            // returned as they are.
            return dal.PageList(vm);
        }
    }
}
