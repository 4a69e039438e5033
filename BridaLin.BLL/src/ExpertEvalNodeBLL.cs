/*
 * Business layer for assigning experts to evaluation nodes, forwarding every call to an
 * IExpertEvalNodeDAL. Single and batch updates map view models to ExpertEvalNodeModel first.
 * Single-record reads map the found model back and return null when nothing is found. List queries
 * return the DAL's view models unchanged. Several methods take an ExpertEvalNodeDto and read only
 * the fields they need: nodeid with experterid, bidid, sortNum, or IsGovPur with CommitteeType.
 */
using System;
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    /// <summary>
    /// 评审过程节点名称需求专家分配情况表baseBLL接口
    /// </summary>
    public class ExpertEvalNodeBLL : IExpertEvalNodeBLL
    {
        /// <summary>
        /// Fixed at construction; every method goes through this one instance.
        /// </summary>
        private readonly IExpertEvalNodeDAL dal;

        public ExpertEvalNodeBLL(IExpertEvalNodeDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// The default constructor creates the concrete ExpertEvalNodeDAL.
        /// </summary>
        public ExpertEvalNodeBLL()
        {
            dal = new ExpertEvalNodeDAL();
        }
        /// <summary>
        /// 新增方法
        /// </summary>
        public bool Insert(ExpertEvalNodeVM viewModel)
        {
            ExpertEvalNodeModel ExpertEvalNodeModel = System.ModelToVMHelpers.ToModel<ExpertEvalNodeVM, ExpertEvalNodeModel>(viewModel);
            return dal.Insert(ExpertEvalNodeModel);
        }

        /// <summary>
        /// 修改方法
        /// </summary>
        public bool Update(ExpertEvalNodeVM viewModel)
        {
            ExpertEvalNodeModel ExpertEvalNodeModel = System.ModelToVMHelpers.ToModel<ExpertEvalNodeVM, ExpertEvalNodeModel>(viewModel);
            return dal.Update(ExpertEvalNodeModel);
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
        public ExpertEvalNodeVM GetVM(Guid id)
        {
            ExpertEvalNodeModel model = dal.GetModel(id);
            if (model != null)
                return System.ModelToVMHelpers.ToModel<ExpertEvalNodeModel, ExpertEvalNodeVM>(model);
            return null;
        }

        public ExpertEvalNodeVM GetVMByEvalNodeID(ExpertEvalNodeDto dto)
        {
            // The pair of node ID and expert ID selects the record, and the dto's other fields are
            // ignored.
            ExpertEvalNodeModel model = dal.GetVM(dto.nodeid, dto.experterid);
            if (model != null)
                return System.ModelToVMHelpers.ToModel<ExpertEvalNodeModel, ExpertEvalNodeVM>(model);
            return null;
        }
        /// <summary>
        /// 不带排序和分页的列表方法
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<ExpertEvalNodeVM> PageList(ExpertEvalNodeVM vm)
        {
            return dal.PageList(vm);
        }

        /// <summary>
        /// Passes only the bid ID to the DAL and returns its success flag.
        /// </summary>
        public Boolean ClearAll(string bidID)
        {
            return dal.ClearAll(bidID);
        }
        /// <summary>
        /// Hands the whole list to the DAL in one call. Unlike UpdateList, it does not map the view
        /// models to models here.
        /// </summary>
        public Boolean InsertAll(List<ExpertEvalNodeVM> lstExpertNode)
        {
            return dal.InsertAll(lstExpertNode);
        }

        public List<ExpertEvalNodeVM> GetListByNodeID(string nodeID)
        {
            return dal.GetListByNodeID(nodeID);
        }
        public List<ExpertEvalNodeVM> GetListByExpertID(ExpertEvalNodeDto dto)
        {
            // IsGovPur picks the query. The government-procurement variant also filters by
            // CommitteeType, while the other uses only the expert and bid IDs.
            if (dto.IsGovPur)
            {
                return dal.GetListByExpertIDGovPur(dto.experterid, dto.bidid, dto.CommitteeType);
            }
            else
                return dal.GetListByExpertID(dto.experterid, dto.bidid);
        }

        public List<ExpertEvalNodeVM> GetListBySortNum(ExpertEvalNodeDto dto)
        {
            // Selects by the dto's bid ID and sortNum.
            return dal.GetListBySortNum(dto.bidid, dto.sortNum);
        }


        public ExpertEvalNodeVM GetVMByExperter(ExpertEvalNodeDto dto)
        {
            // Same lookup as GetVMByEvalNodeID: node ID plus expert ID, returning null when no
            // record is found.
            ExpertEvalNodeModel model = dal.GetVM(dto.nodeid, dto.experterid);
            if (model != null)
            {
                return System.ModelToVMHelpers.ToModel<ExpertEvalNodeModel, ExpertEvalNodeVM>(model);
            }
            return null;
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="lstExpertNode"></param>
        /// <returns></returns>
        public bool UpdateList(List<ExpertEvalNodeVM> lstExpertNode)
        {
            // Each view model is mapped to a model before one batch call, so the DAL receives the
            // whole list at once. An empty input still reaches the DAL as an empty list.
            List<ExpertEvalNodeModel> lstModel = new List<ExpertEvalNodeModel>();
            foreach (ExpertEvalNodeVM vm in lstExpertNode)
            {
                lstModel.Add(System.ModelToVMHelpers.ToModel<ExpertEvalNodeVM, ExpertEvalNodeModel>(vm));
            }
            return dal.UpdateList(lstModel);
        }

        public List<ExpertEvalNodeVM> GetListByBidID(ExpertEvalNodeDto expertEvalNodeDto)
        {
            // Only bidid is read from the dto.
            return dal.GetListByBidID(expertEvalNodeDto.bidid);
        }

        public bool UpdateExpertNodeState(ExpertEvalNodeDto dto)
        {
            // Only bidid is read from the dto, so the state change is scoped by bid section ID.
            return dal.UpdateExpertNodeState(dto.bidid);
        }
    }
}
