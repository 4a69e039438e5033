/*
 * Template-library records are served by a business layer that forwards to an ITemplateLibraryDAL
 * fixed at construction. The standard CRUD methods map TemplateLibraryVM to TemplateLibraryModel
 * before writing and map back on single reads, returning null when nothing is found. The custom
 * region adds lookups by cover-image query, type, parent ID and root ID, template and project-bid
 * template lists, attachment linking and template deletion. Each of these is forwarded unchanged
 * and returns the DAL's view models directly.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.Common;
using BridaLin.Model;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    public class TemplateLibraryBLL : ITemplateLibraryBLL
    {
        /// <summary>
        /// Fixed at construction; no other state is shared between calls.
        /// </summary>
        private readonly ITemplateLibraryDAL dal;
        public TemplateLibraryBLL(ITemplateLibraryDAL _dal)
        {
            dal = _dal;
        }
        public TemplateLibraryBLL()
        {
            dal = new TemplateLibraryDAL();
        }
        public bool Insert(TemplateLibraryVM viewModel)
        {
            TemplateLibraryModel model = viewModel.ToModel<TemplateLibraryVM, TemplateLibraryModel>();
            return dal.Insert(model);
        }
        public bool Update(TemplateLibraryVM viewModel)
        {
            TemplateLibraryModel model = viewModel.ToModel<TemplateLibraryVM, TemplateLibraryModel>();
            return dal.Update(model);
        }
        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }
        public bool MultiDelete(string[] ids)
        {
            // Ids arrive as strings, unlike Delete's Guid, and are passed on without parsing or
            // validation in this layer.
            return dal.MultiDelete(ids);
        }
        public TemplateLibraryVM GetVM(Guid id)
        {
            TemplateLibraryModel res = dal.GetModel(id);
            if (res != null)
                return res.ToModel<TemplateLibraryModel, TemplateLibraryVM>();
            else
                return null;
        }
	
        public IEnumerable<TemplateLibraryVM> PageList(TemplateLibraryVM vm)
        {
            return dal.PageList(vm);
        }
        #region 自定义
        public IEnumerable<TemplateLibraryVM> GetImageList(TemplateCoverImageDto templateCoverDto)
        {
            // Like the other custom queries below, this returns view models straight from the DAL
            // with no mapping step here.
            return dal.GetImageList(templateCoverDto);
        }
        public IEnumerable<TemplateLibraryVM> GetListExceptImage(string templateType)
        {
            return dal.GetListExceptImage(templateType);
        }
        public IEnumerable<TemplateLibraryVM> GetListByPID(string parentID)
        {
            // Parent and root IDs are plain strings rather than Guids, so no format check happens
            // before the DAL query.
            return dal.GetListByPID(parentID);
        }
        public IEnumerable<TemplateLibraryVM> GetListByRootID(string rootID)
        {
            return dal.GetListByRootID(rootID);
        }

        public List<TemplateLibraryVM> GetTemplateList(TemplateLibraryVM TempLibVM)
        {
            return dal.GetTemplateList(TempLibVM);
        }

        public List<TemplateProjectBidLibraryVM> GetProjectBidTemplateList(TemplateProjectBidLibraryVM TempLibVM)
        {
            // Uses its own view model type, TemplateProjectBidLibraryVM, both as the filter
            // argument and as the element type of the result.
            return dal.GetProjectBidTemplateList(TempLibVM);
        }

        /// <summary>
        /// 插入到文件名称和文件与模板关联关系表
        /// </summary>
        public bool InsertTemplateAttachmentRelation(TemplateAttachDto TempAttDto)
        {
            return dal.InsertTemplateAttachmentRelation(TempAttDto);
        }

        /// <summary>
        /// 根据档案ID获取附件列表
        /// </summary>
        public List<AttachmentVM> GetAttachmentList(TemplateAttachVM TemplateAttrach)
        {
            return dal.GetAttachmentList(TemplateAttrach);
        }

        /// <summary>
        /// 删除模板（包含此模板下的模板文档）
        /// </summary>
        public bool DeleteTemplate(string ID)
        {
            return dal.DeleteTemplate(ID);
        }

        #endregion
    }
}
