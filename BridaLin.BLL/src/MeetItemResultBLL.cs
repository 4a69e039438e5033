/*
 * Business-layer wrapper for meet item results that hands each call to an IMeetItemResultDAL,
 * either injected or created as MeetItemResultDAL by the parameterless constructor. Insert and
 * Update convert the view model to a MeetItemResultModel with ToModel before calling the DAL.
 * GetVM and the counted PageList convert models back into view models. InsertList, GetResultList,
 * CheckReslut, SysOtherBidderItems and ResetMeetItemResultDefaultValue take view models, pass them
 * straight to the DAL and return its answer unchanged.
 */
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;

namespace BridaLin.BLL
{

    public class MeetItemResultBLL : BridaLin.IBLL.IMeetItemResultBLL
    {
        private readonly IMeetItemResultDAL dal;
        /// <summary>
        /// The injected DAL is stored without a null check, so a null argument only fails later,
        /// with a NullReferenceException on the first method call.
        /// </summary>
        public MeetItemResultBLL(IMeetItemResultDAL _dal)
        {
            this.dal = _dal;
        }
        public MeetItemResultBLL()
        {
            this.dal = new MeetItemResultDAL();
        }
        public bool Insert(MeetItemResultVM viewModel)
        {
            BridaLin.Model.MeetItemResultModel model = viewModel.ToModel<BridaLin.ViewModel.MeetItemResultVM, BridaLin.Model.MeetItemResultModel>();
            return dal.Insert(model);
        }

        public bool Update(MeetItemResultVM viewModel)
        {
            BridaLin.Model.MeetItemResultModel model = viewModel.ToModel<BridaLin.ViewModel.MeetItemResultVM, BridaLin.Model.MeetItemResultModel>();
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
        public MeetItemResultVM GetVM(Guid id)
        {
            BridaLin.Model.MeetItemResultModel model = dal.GetModel(id);
            // A missing row yields null rather than an empty view model, so callers must check the
            // result before using it.
            if (model != null)
                return model.ToModel<BridaLin.Model.MeetItemResultModel, BridaLin.ViewModel.MeetItemResultVM>();
            return null;
        }
        public IEnumerable<MeetItemResultVM> PageList(MeetItemResultVM vm, ref int total)
        {
            // The DAL's paging query sets total. If the DAL returns null, the result is an empty
            // list rather than null. Otherwise each model becomes one view model, in the DAL's
            // order.
            var lst = dal.PageList(vm, ref total);
            List<BridaLin.ViewModel.MeetItemResultVM> localList = new List<BridaLin.ViewModel.MeetItemResultVM>();
            if (lst != null)
            {
                foreach (BridaLin.Model.MeetItemResultModel model in lst)
                {
                    localList.Add(model.ToModel<BridaLin.Model.MeetItemResultModel, BridaLin.ViewModel.MeetItemResultVM>());
                }
            }
            return localList;
        }
        public IEnumerable<MeetItemResultVM> PageList(MeetItemResultVM vm)
        {
            return dal.PageList(vm);
        }

        public bool InsertList(List<MeetItemResultVM> lstSumResult)
        {
            return dal.InsertList(lstSumResult);
        }

        public List<MeetItemResultVM> GetResultList(MeetItemResultVM vm)
        {
            return dal.GetResultList(vm);
        }

        public List<MeetItemResultVM> CheckReslut(MeetItemResultVM vm)
        {
            return dal.CheckReslut(vm);
        }

        public bool SysOtherBidderItems(MeetItemResultVM vm)
        {
            return dal.SysOtherBidderItems(vm);
        }

        public bool ResetMeetItemResultDefaultValue(MeetItemResultVM vm)
        {
            return dal.ResetMeetItemResultDefaultValue(vm);
        }
    }
}
