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
    /// 数据访问接口:ITenderSynchronousDAL
    /// </summary>
    public interface ITenderSynchronousDAL
    {
        bool SaveProject(ProjectVM PModel,List<BidSectionVM> lsSection,DepartmentModel _DepartmentModel, List<ManagerModel> lsManagerModel,List<ManagerRecordModel> lsManagerRecordModel);
        bool SaveBidder(List<BidderModel> lsBidderModel, List<BidderRecordModel> lsBidderRecordModel, string BidSectionID);
        bool SaveExperter(List<SupervisionModel> lsSupervision, List<ExperterModel> lsExperter, List<ExperterRecordModel> lsRecord, string BidSectionID);
        bool SaveDeposit(List<DepositModel> ls, string BidSectionID);
        List<DepositModel> GetDeposit(string BidSectionID);
        bool SaveBidder(List<BidderModel> lsBidderModel, List<BidderRecordModel> lsBidderRecordModel, List<BidContactInformationModel> lsContact, string BidSectionID);
        bool SaveProject(ProjectVM PModel, List<BidSectionVM> lsSection, DepartmentModel _DepartmentModel, List<ManagerModel> lsManagerModel, List<ManagerRecordModel> lsManagerRecordModel, TenderModel tender);
    }
}
