using System;
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 技术评审BLL层实现
    /// </summary>
    public class TechnologyBLL : ITechnologyBLL
    {
        private readonly ITechnologyDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TechnologyBLL()
        {
            this.dal = new TechnologyDAL();
        }

        /// <summary>
        /// 批量删除评审结果
        /// </summary>
        public bool MultiDelete(List<string> ids)
        {
            return dal.MultiDelete(ids);
        }

        /// <summary>
        /// 获取专家对投标人某评审项的结果，没有时为 null
        /// </summary>
        public TechnologyResultVM GetVMOrDefault(TechnologyDto dto)
        {
            TechnologyResultModel model = dal.GetVMOrDefault(dto.bidderid, dto.itemid, dto.experter);
            return model == null ? null : ModelToVMHelpers.ToModel<TechnologyResultModel, TechnologyResultVM>(model);
        }

        /// <summary>
        /// 获取环节的评审项
        /// </summary>
        public List<TechnologyItemVM> GetTechnologyItemList(string stepId)
        {
            return dal.GetTechnologyItemList(stepId);
        }

        /// <summary>
        /// 提交环节评审数据
        /// </summary>
        public bool SubmitDataById(string stepId)
        {
            return dal.SubmitDataById(stepId);
        }

        /// <summary>
        /// 清除环节评审数据
        /// </summary>
        public bool ClearTechnologyDataById(string stepId)
        {
            return dal.ClearTechnologyDataById(stepId);
        }

        /// <summary>
        /// 更新目录状态（最末级不是目录）
        /// </summary>
        public bool UpdateCatalogState(TechnologyDto dto)
        {
            return dal.UpdateCatalogState(dto.stepid, dto.maxlevel);
        }

        /// <summary>
        /// 获取标段的评审项
        /// </summary>
        public List<TechnologyItemVM> GetTechnologyItemListBYSectionId(string bidSectionId)
        {
            return dal.GetTechnologyItemListBYSectionId(bidSectionId);
        }

        /// <summary>
        /// 批量导入评审项
        /// </summary>
        public bool BatchImportTechnologyItem(List<TechnologyItemVM> lst)
        {
            return dal.BatchImportTechnologyItem(lst);
        }

        /// <summary>
        /// 全部通过（或满分）
        /// </summary>
        public bool AllPass(TechnologyDto dto)
        {
            return dal.AllPass(dto.setionid, dto.stepid, dto.experter, dto.creator, dto.isMax);
        }

        /// <summary>
        /// 全部删除
        /// </summary>
        public bool AllDelete(TechnologyDto dto)
        {
            return dal.AllDelete(dto.setionid, dto.stepid, dto.experter);
        }

        /// <summary>
        /// 获取专家在环节的评审结果
        /// </summary>
        public List<TechnologyResultVM> GetListByExperter(TechnologyDto dto)
        {
            return dal.GetList(dto.stepid, dto.experter);
        }

        /// <summary>
        /// 获取专家评审的评审项
        /// </summary>
        public List<TechnologyItemVM> GetListByExpertID(TechnologyDto dto)
        {
            return dal.GetTechnologyItemList(dto.stepid);
        }

        /// <summary>
        /// 获取环节的评审结果
        /// </summary>
        public List<TechnologyResultVM> GetList(string stepID)
        {
            return dal.GetList(stepID);
        }

        /// <summary>
        /// 获取标段的评审结果
        /// </summary>
        public List<TechnologyResultVM> GetListBySectionid(string Sectionid)
        {
            return dal.GetListBySectionid(Sectionid);
        }
    }
}
