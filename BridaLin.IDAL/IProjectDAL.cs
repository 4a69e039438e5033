using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IProjectDAL
    /// </summary>
    public interface IProjectDAL
    {
        bool Insert(ProjectModel model);
        bool Update(ProjectModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ProjectModel GetModel(Guid id);
        List<BidSectionExport> GetSupervisionList(string phoneNum);
        List<BidSectionExport> GetExpertList(string expertID);
        List<BidSectionExport> GetExpertPageList(string expertID, string strContent, DateTime? dtStart, DateTime? dtEnd, int pageSize, int pageIndex);
        List<BidSectionExport> GetManageList(string userID, int userType, string seachType, string strContent, int pageSize, int pageIndex);
        List<BidSectionExport> GetManagePageList(string userID, int userType, string seachType, string strContent, int pageSize, int pageIndex, DateTime? dtStart, DateTime? dtEnd, int orderby, string EnterpriseID);
        IEnumerable<ProjectModel> PageList(ProjectVM vm, ref int total);
        IEnumerable<ProjectVM> PageList(ProjectVM vm);
        List<BidSectionExport> GetExpertPageList(string userID, string seachContent, string txtExpertSubPackAgeContent, string txtExpertSubPackAgeNameContent, DateTime? startDate, DateTime? endDate, int pageSize, int pageIndex);
        List<BidSectionExport> GetHallPageList(string userID, int userType, string seachType, string seachContent, int pageSize, int pageIndex, DateTime? startDate, DateTime? endDate, int orderBy, string enterpriseID, string bidSectionID, int isSelectDecryptCount);
        List<BidSectionExport> GetManagePageList(string userID, int userType, string seachType, string seachContent, string txtSubPackAgeContent, string txtSubPackAgeNameContent, int pageSize, int pageIndex, DateTime? startDate, DateTime? endDate, int orderBy, string enterpriseID);
        List<BidSectionExport> GetSupervisionPageList(string userID, string seachContent, string txtExpertSubPackAgeContent, string txtExpertSubPackAgeNameContent, DateTime? startDate, DateTime? endDate, int pageSize, int pageIndex);
        bool UpdateHFSZStatus(ProjectModel model);
    }
}
