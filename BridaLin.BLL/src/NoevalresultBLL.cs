/*
 * Business-layer wrapper for no-eval results that hands each call to an INoevalresultDAL, injected
 * or created as NoevalresultDAL by default. Insert and Update map view models to NoevalresultModel
 * with ToModel, and GetVM and the counted PageList map models back. The uncounted PageList and the
 * lookups by expert and node or by node id return the DAL's view models without conversion.
 */
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
namespace BridaLin.BLL
{

    public class NoevalresultBLL : BridaLin.IBLL.INoevalresultBLL
    {
        private readonly INoevalresultDAL dal;
        public NoevalresultBLL(INoevalresultDAL _dal)
        {
            this.dal = _dal;
        }
        public NoevalresultBLL()
        {
            this.dal = new NoevalresultDAL();
        }
        public bool Insert(NoevalresultVM viewModel)
        {
            BridaLin.Model.NoevalresultModel model = viewModel.ToModel<BridaLin.ViewModel.NoevalresultVM, BridaLin.Model.NoevalresultModel>();
            return dal.Insert(model);
        }

        public bool Update(NoevalresultVM viewModel)
        {
            BridaLin.Model.NoevalresultModel model = viewModel.ToModel<BridaLin.ViewModel.NoevalresultVM, BridaLin.Model.NoevalresultModel>();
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
        public NoevalresultVM GetVM(Guid id)
        {
            BridaLin.Model.NoevalresultModel model = dal.GetModel(id);
            // If the DAL finds nothing, this returns null instead of a view model.
            if (model != null)
                return model.ToModel<BridaLin.Model.NoevalresultModel, BridaLin.ViewModel.NoevalresultVM>();
            return null;
        }
        public IEnumerable<NoevalresultVM> PageList(NoevalresultVM vm, ref int total)
        {
            // The DAL fills total. A null list becomes an empty list, and the output keeps the
            // DAL's order.
            var lst = dal.PageList(vm, ref total);
            List<BridaLin.ViewModel.NoevalresultVM> localList = new List<BridaLin.ViewModel.NoevalresultVM>();
            if (lst != null)
            {
                foreach (BridaLin.Model.NoevalresultModel model in lst)
                {
                    localList.Add(model.ToModel<BridaLin.Model.NoevalresultModel, BridaLin.ViewModel.NoevalresultVM>());
                }
            }
            return localList;
        }
        public IEnumerable<NoevalresultVM> PageList(NoevalresultVM vm)
        {
            return dal.PageList(vm);
        }

        /// <summary>
        /// Only dto.expertid and dto.nodeid are read and passed on in that order. A null dto throws
        /// a NullReferenceException before the DAL is reached.
        /// </summary>
        public NoevalresultVM GetVMByExpertAndNode(NoEvalNodeDto dto)
        {
            return dal.GetVMByExpertAndNode(dto.expertid, dto.nodeid);
        }

        public List<NoevalresultVM> GetListByNodeID(string nodeID)
        {
            // The node id string is passed as is, with no parsing or empty check here.
            return dal.GetListByNodeID(nodeID);
        }
    }
}
