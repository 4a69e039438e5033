/*
 * Business layer over the evaluation-result configuration store. Writes convert view objects to
 * database models with ModelToVMHelpers before handing them to the data-access object, and reads
 * convert models back. The boolean or data the data-access object reports is returned unchanged,
 * and that object is fixed at construction and shared by every call.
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
    /// 评审结果业务逻辑实现
    /// </summary>
    public class EvalResultConfigBLL : IEvalResultConfigBLL
    {
        /// <summary>
        /// Readonly and set once by a constructor; every method delegates to it.
        /// </summary>
        private readonly IEvalResultConfigDAL dal;
        public EvalResultConfigBLL(IEvalResultConfigDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// With no injected object, a concrete DAL.EvalResultConfigDAL is created here.
        /// </summary>
        public EvalResultConfigBLL()
        {
            dal = new DAL.EvalResultConfigDAL();
        }

        public bool Insert(EvalResultConfigVM viewModel)
        {
            EvalResultConfigModel model = ModelToVMHelpers.ToModel<EvalResultConfigVM, EvalResultConfigModel>(viewModel);

            return dal.Insert(model);
        }

        public bool Update(EvalResultConfigVM viewModel)
        {
            EvalResultConfigModel model = ModelToVMHelpers.ToModel<EvalResultConfigVM, EvalResultConfigModel>(viewModel);
            return dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public EvalResultConfigVM GetVM(Guid id)
        {
            EvalResultConfigModel model = dal.GetModel(id);
            // A missing record comes back as null rather than being mapped.
            if (model != null)
                return ModelToVMHelpers.ToModel<EvalResultConfigModel, EvalResultConfigVM>(model);
            return null;
        }

        public IEnumerable<EvalResultConfigVM> PageList(EvalResultConfigVM vm, ref int total)
        {
            IEnumerable<EvalResultConfigModel> list = dal.PageList(vm, ref total);
            List<EvalResultConfigVM> resList = new List<EvalResultConfigVM>();
            // A null list from the data-access object yields an empty list, so this overload never
            // returns null.
            if (list != null)
            {
                foreach (EvalResultConfigModel model in list)
                {
                    resList.Add(ModelToVMHelpers.ToModel<EvalResultConfigModel, EvalResultConfigVM>(model));
                }
            }
            return resList;
        }

        public IEnumerable<EvalResultConfigVM> PageList(EvalResultConfigVM vm)
        {
            // Items already arrive as view objects and are returned without mapping.
            return dal.PageList(vm);
        }

        public bool BatchInsert(List<EvalResultConfigVM> lstEvalResultForInsert)
        {
            // Unlike Insert, the view objects go to the data-access object without conversion.
            return dal.BatchInsert(lstEvalResultForInsert);
        }
    }
}
