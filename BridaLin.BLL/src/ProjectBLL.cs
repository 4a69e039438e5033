/*
 * Acts as the project service layer: each method turns its input into what the data layer takes,
 * calls the matching IProjectDAL method and passes back the result. Writes convert a ProjectVM
 * into a ProjectModel with the ToModel extension, and reads convert back. The ProjectDto queries
 * unpack the DTO into the positional arguments of the DAL call. The only state is the DAL held in
 * a readonly field, set once by either constructor, so an instance can be reused for any number of
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BridaLin.BLL
{
    using IBLL;
    using QueryDTO;
    using IDAL;
    using Model;
    using ViewModel;
    using DAL;
    using System;
    using QueryDTO;
    public class ProjectBLL : IProjectBLL
    {
        private readonly IProjectDAL dal;
        /// <summary>
        /// Takes any IProjectDAL implementation; the parameterless constructor below binds to the
        /// concrete ProjectDAL instead.
        /// </summary>
        public ProjectBLL(IProjectDAL _dal)
        {
            this.dal = _dal;
        }
        public ProjectBLL()
        {
            this.dal = new ProjectDAL();
        }
        public bool Insert(ProjectVM viewModel)
        {
            ProjectModel model = viewModel.ToModel<ProjectVM, ProjectModel>();
            return this.dal.Insert(model);
        }
        public bool Update(ProjectVM viewModel)
        {
            ProjectModel model = viewModel.ToModel<ProjectVM, ProjectModel>();
            return this.dal.Update(model);
        }
        public bool UpdateHFSZStatus(ProjectVM viewModel)
        {
            ProjectModel model = viewModel.ToModel<ProjectVM, ProjectModel>();
            return this.dal.UpdateHFSZStatus(model);
        }
        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);
        }
        public bool MultiDelete(string[] ids)
        {
            return this.dal.MultiDelete(ids);
        }
        /// <summary>
        /// Returns null rather than converting when no project matches the id.
        /// </summary>
        public ProjectVM GetVM(Guid id)
        {
            ProjectModel model = this.dal.GetModel(id);
            if (model != null) return model.ToModel<ProjectModel, ProjectVM>(); else return null;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ProjectVM> PageList(ProjectVM vm,ref int total)
        {
            var lst = this.dal.PageList(vm,ref total);
            List<ProjectVM> lstR = new List<ProjectVM>();
            if (lst != null)
            {
                foreach (var item in lst)
                {
                    lstR.Add(item.ToModel<ProjectModel, ProjectVM>());
                }
            }
            return lstR;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ProjectVM> PageList(ProjectVM vm)
        {
            return this.dal.PageList(vm);
        }

        public List<BidSectionExport> GetExpertList(string expertID)
        {
            return this.dal.GetExpertList(expertID);
        }

        public List<BidSectionExport> GetSupervisionList(string phoneNum)
        {
            return this.dal.GetSupervisionList(phoneNum);
        }

        /// <summary>
        /// Arguments are passed by position, so their order must match the DAL's signature; a null
        /// dto throws before the DAL is reached.
        /// </summary>
        public List<BidSectionExport> GetSupervisionPageList(ProjectDto dto)
        {
            return this.dal.GetSupervisionPageList(dto.userID, dto.seachContent, dto.txtExpertSubPackAgeContent, dto.txtExpertSubPackAgeNameContent, dto.StartDate, dto.EndDate, dto.PageSize, dto.PageIndex);
        }

        public List<BidSectionExport> GetExpertPageList(ProjectDto dto)
        {
            return this.dal.GetExpertPageList(dto.userID, dto.seachContent, dto.txtExpertSubPackAgeContent, dto.txtExpertSubPackAgeNameContent, dto.StartDate, dto.EndDate, dto.PageSize, dto.PageIndex);
        }

        public List<BidSectionExport> GetManageList(ProjectDto dto)
        {
            return this.dal.GetManageList(dto.userID, dto.userType, dto.seachType, dto.seachContent, dto.PageSize, dto.PageIndex);
        }

        /// <summary>
        /// Passes more filters than GetManageList: the sub-package fields, date range, OrderBy and
        /// EnterpriseID, with the paging values placed before the dates.
        /// </summary>
        public List<BidSectionExport> GetManagePageList(ProjectDto dto)
        {
            return this.dal.GetManagePageList(dto.userID, dto.userType, dto.seachType, dto.seachContent, dto.txtSubPackAgeContent, dto.txtSubPackAgeNameContent, dto.PageSize, dto.PageIndex, dto.StartDate, dto.EndDate, dto.OrderBy,dto.EnterpriseID);
        }

        public List<BidSectionExport> GetHallPageList(ProjectDto dto)
        {
            return this.dal.GetHallPageList(dto.userID, dto.userType, dto.seachType, dto.seachContent, dto.PageSize, dto.PageIndex, dto.StartDate, dto.EndDate, dto.OrderBy, dto.EnterpriseID, dto.BidSectionId, dto.IsSelectDecryptCount);
        }
    }
}
