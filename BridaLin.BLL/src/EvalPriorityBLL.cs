/*
 * Business-layer wrapper for evaluation priorities over one IEvalPriorityDAL chosen at
 * construction. Single-record writes map EvalPriorityVM to EvalPriorityModel with ToModel, and
 * reads map models back. BatchInsert instead passes view models straight through. The DAL
 * therefore receives both shapes.
 */
using System;

namespace BridaLin.BLL
{
    public class EvalPriorityBLL : BridaLin.IBLL.IEvalPriorityBLL
    {
        private readonly BridaLin.IDAL.IEvalPriorityDAL dal = null;

        public EvalPriorityBLL(BridaLin.IDAL.IEvalPriorityDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// With nothing injected, a new EvalPriorityDAL is used for every call.
        /// </summary>
        public EvalPriorityBLL()
        {
            dal = new BridaLin.DAL.EvalPriorityDAL();
        }

        public System.Boolean Insert(BridaLin.ViewModel.EvalPriorityVM viewModel)
        {
            BridaLin.Model.EvalPriorityModel model = viewModel.ToModel<BridaLin.ViewModel.EvalPriorityVM, BridaLin.Model.EvalPriorityModel>();
            return dal.Insert(model);
        }

        public System.Boolean Update(BridaLin.ViewModel.EvalPriorityVM viewModel)
        {
            BridaLin.Model.EvalPriorityModel model = viewModel.ToModel<BridaLin.ViewModel.EvalPriorityVM, BridaLin.Model.EvalPriorityModel>();
            return dal.Update(model);
        }

        public System.Boolean Delete(System.Guid id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// The id strings are forwarded as given.
        /// </summary>
        public System.Boolean MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public BridaLin.ViewModel.EvalPriorityVM GetVM(System.Guid id)
        {
            BridaLin.Model.EvalPriorityModel model = dal.GetModel(id);
            // A record that is not found gives null rather than a converted object.
            if (model != null)
                return model.ToModel<BridaLin.Model.EvalPriorityModel, BridaLin.ViewModel.EvalPriorityVM>();
            return null;
        }
        #region 分页列表
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalPriorityVM> PageList(BridaLin.ViewModel.EvalPriorityVM vm, ref int total)
        {

            // The DAL writes total by ref. A null list still returns an empty list, and three
            // models return three view models in the same order.
            System.Collections.Generic.IEnumerable<BridaLin.Model.EvalPriorityModel> modelList = dal.PageList(vm, ref total);
            System.Collections.Generic.List<BridaLin.ViewModel.EvalPriorityVM> list = new System.Collections.Generic.List<BridaLin.ViewModel.EvalPriorityVM>();
            if (modelList != null)
            {
                foreach (BridaLin.Model.EvalPriorityModel model in modelList)
                {
                    list.Add(model.ToModel<BridaLin.Model.EvalPriorityModel, BridaLin.ViewModel.EvalPriorityVM>());
                }
            }
            return list;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalPriorityVM> PageList(BridaLin.ViewModel.EvalPriorityVM vm)
        {
            // Returned as the DAL yields it, so a null is not replaced by an empty list.
            return dal.PageList(vm);
        }
        #endregion


        /// <summary>
        /// Unlike Insert, the items are not converted to models here. The list goes to the DAL as
        /// view models, and the single bool stands for the whole batch.
        /// </summary>
        public bool BatchInsert(System.Collections.Generic.List<BridaLin.ViewModel.EvalPriorityVM> lstPriorityForInsert)
        {
            return dal.BatchInsert(lstPriorityForInsert);
        }
    }
}
