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
    /// 数据访问接口:ISynchronousDAL
    /// </summary>
    public interface ISynchronousDAL
    {
        LoginModel GetSynLogin(LoginModel model);
        BidderModel GetBidder(BidderModel model);
        BidderModel GetSynBidder(BidderModel model);
        ExperterModel GetExperter(ExperterModel model);
        ExperterModel GetSynExperter(ExperterModel model);
        ProjectModel GetHisProject(ProjectPara Para);
        BidSectionModel GetHisSection(ProjectPara Para);
        bool SynchronousProject(ProjectPara Para, ProjectModel PModel, List<BidSectionModel> lsSection, TenderModel TModel, DepartmentModel DModel, List<ManagerModel> lsManagerModel, List<ManagerRecordModel> lsManagerRecordModel, List<LoginModel> lsLoginModel);
        bool SynchronousUsers(ProjectPara Para, List<DepartmentModel> lstDepartment, List<ExperterModel> lstExperter, List<ManagerModel> lstManager, List<LoginModel> lstLogin);
        bool SynchronousBidder(ProjectPara Para, List<BidderModel> lsBidderModel, List<BidderRecordModel> lsBidderRecordModel, OpenListModel OpenModel, List<OpenListResultModel> lsOpenListResultModel, List<OpenListFieldModel> lsOpenListFieldModel, List<AttachmentModel> lsAttach, List<BidderAttachModel> lsBidAttach, List<ProjectEvalRuleModel> lsProjectEvalRule, List<List<BidderEvalRuleModel>> lsBidderEvalRules);
        bool SynchronousExpert(ProjectPara Para, List<ExperterModel> lsExperterModel, List<ExperterRecordModel> lsExperterRecordModel, List<SupervisionModel> lsSupervisionModel, List<LoginModel> LsLoginModel);
        bool ImportEvalMethod(EvalMethodVM VM);
        bool ImportOpenList(OpenListVM VM);
        bool ImportOpenListResult(List<OpenListResultVM> ls);
    }
}
