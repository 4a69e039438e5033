/*
 * Business-layer wrapper for evaluation price configuration over one IEvalPriceConfigDAL fixed at
 * construction. Insert and Update convert EvalPriceConfigVM to EvalPriceConfigModel with ToModel
 * and return the DAL's bool. Reads convert the other way. Deletes pass their keys through.
 */
using System;

namespace BridaLin.BLL
{
    public class EvalPriceConfigBLL : BridaLin.IBLL.IEvalPriceConfigBLL
    {
        private readonly BridaLin.IDAL.IEvalPriceConfigDAL dal = null;

        public EvalPriceConfigBLL(BridaLin.IDAL.IEvalPriceConfigDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// Without an injected DAL, a new EvalPriceConfigDAL handles every call.
        /// </summary>
        public EvalPriceConfigBLL()
        {
            dal = new BridaLin.DAL.EvalPriceConfigDAL();
        }

        public System.Boolean Insert(BridaLin.ViewModel.EvalPriceConfigVM viewModel)
        {
            BridaLin.Model.EvalPriceConfigModel model = viewModel.ToModel<BridaLin.ViewModel.EvalPriceConfigVM, BridaLin.Model.EvalPriceConfigModel>();
            return dal.Insert(model);
        }

        public System.Boolean Update(BridaLin.ViewModel.EvalPriceConfigVM viewModel)
        {
            BridaLin.Model.EvalPriceConfigModel model = viewModel.ToModel<BridaLin.ViewModel.EvalPriceConfigVM, BridaLin.Model.EvalPriceConfigModel>();
            return dal.Update(model);
        }

        public System.Boolean Delete(System.Guid id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// Ids reach the DAL as the same strings the caller gave.
        /// </summary>
        public System.Boolean MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public BridaLin.ViewModel.EvalPriceConfigVM GetVM(System.Guid id)
        {
            BridaLin.Model.EvalPriceConfigModel model = dal.GetModel(id);
            // If GetModel returns null, so does this method; nothing is thrown here.
            if (model != null)
                return model.ToModel<BridaLin.Model.EvalPriceConfigModel, BridaLin.ViewModel.EvalPriceConfigVM>();
            return null;
        }
        #region 分页列表
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalPriceConfigVM> PageList(BridaLin.ViewModel.EvalPriceConfigVM vm, ref int total)
        {

            // The DAL sets total by ref. A null result is turned into an empty list, and the
            // models keep their order, so the third model becomes the third view model.
            System.Collections.Generic.IEnumerable<BridaLin.Model.EvalPriceConfigModel> modelList = dal.PageList(vm, ref total);
            System.Collections.Generic.List<BridaLin.ViewModel.EvalPriceConfigVM> list = new System.Collections.Generic.List<BridaLin.ViewModel.EvalPriceConfigVM>();
            if (modelList != null)
            {
                foreach (BridaLin.Model.EvalPriceConfigModel model in modelList)
                {
                    list.Add(model.ToModel<BridaLin.Model.EvalPriceConfigModel, BridaLin.ViewModel.EvalPriceConfigVM>());
                }
            }
            return list;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalPriceConfigVM> PageList(BridaLin.ViewModel.EvalPriceConfigVM vm)
        {
            // No conversion or null check happens; the DAL's result is returned as is.
            return dal.PageList(vm);
        }
        #endregion

    }
}
