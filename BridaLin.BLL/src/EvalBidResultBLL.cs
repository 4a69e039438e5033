/*
 * Business-layer pass-through for bid evaluation results, sharing one IEvalBidResultDAL fixed at
 * construction. Single-record writes convert EvalBidResultVM to EvalBidResultModel with ToModel
 * before calling the DAL, and reads convert models back. MultiInsert and DataItemSummary hand view
 * models straight to the DAL. The DAL therefore accepts both shapes.
 */
using System;

namespace BridaLin.BLL
{
    public class EvalBidResultBLL : BridaLin.IBLL.IEvalBidResultBLL
    {
        private readonly BridaLin.IDAL.IEvalBidResultDAL dal = null;

        public EvalBidResultBLL(BridaLin.IDAL.IEvalBidResultDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// The parameterless form creates a concrete EvalBidResultDAL, while the other constructor
        /// uses whatever data-access object it is given.
        /// </summary>
        public EvalBidResultBLL()
        {
            dal = new BridaLin.DAL.EvalBidResultDAL();
        }

        public System.Boolean Insert(BridaLin.ViewModel.EvalBidResultVM viewModel)
        {
            BridaLin.Model.EvalBidResultModel model = viewModel.ToModel<BridaLin.ViewModel.EvalBidResultVM, BridaLin.Model.EvalBidResultModel>();
            return dal.Insert(model);
        }

        public System.Boolean Update(BridaLin.ViewModel.EvalBidResultVM viewModel)
        {
            BridaLin.Model.EvalBidResultModel model = viewModel.ToModel<BridaLin.ViewModel.EvalBidResultVM, BridaLin.Model.EvalBidResultModel>();
            return dal.Update(model);
        }

        public System.Boolean Delete(System.Guid id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// The id strings go to the DAL as they are; nothing is parsed to Guid here.
        /// </summary>
        public System.Boolean MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }

        /// <summary>
        /// A missing record comes back as null, not as an exception.
        /// </summary>
        public BridaLin.ViewModel.EvalBidResultVM GetVM(System.Guid id)
        {
            BridaLin.Model.EvalBidResultModel model = dal.GetModel(id);
            if (model != null)
                return model.ToModel<BridaLin.Model.EvalBidResultModel, BridaLin.ViewModel.EvalBidResultVM>();
            return null;
        }
        #region 分页列表
        /// <summary>
        /// total is set by the DAL. If the DAL returns null, the caller still gets an empty list.
        /// Two models become two view models in order.
        /// </summary>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalBidResultVM> PageList(BridaLin.ViewModel.EvalBidResultVM vm, ref int total)
        {

            System.Collections.Generic.IEnumerable<BridaLin.Model.EvalBidResultModel> modelList = dal.PageList(vm, ref total);
            System.Collections.Generic.List<BridaLin.ViewModel.EvalBidResultVM> list = new System.Collections.Generic.List<BridaLin.ViewModel.EvalBidResultVM>();
            if (modelList != null)
            {
                foreach (BridaLin.Model.EvalBidResultModel model in modelList)
                {
                    list.Add(model.ToModel<BridaLin.Model.EvalBidResultModel, BridaLin.ViewModel.EvalBidResultVM>());
                }
            }
            return list;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalBidResultVM> PageList(BridaLin.ViewModel.EvalBidResultVM vm)
        {
            // The DAL's result is passed on unmapped, and so is a null.
            return dal.PageList(vm);
        }
        #endregion


        /// <summary>
        /// The whole list reaches the DAL as view models, without the per-item ToModel step that
        /// Insert uses. The single bool reports the batch as a whole.
        /// </summary>
        public bool MultiInsert(System.Collections.Generic.List<BridaLin.ViewModel.EvalBidResultVM> lstResultForInsert)
        {
            return dal.MultiInsert(lstResultForInsert);
        }


        /// <summary>
        /// Only the DAL's success flag is returned to the caller.
        /// </summary>
        public bool DataItemSummary(BridaLin.ViewModel.EvalBidResultVM vm)
        {
            return dal.DataItemSummary(vm);
        }
    }
}
