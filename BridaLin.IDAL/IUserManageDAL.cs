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
    /// 数据访问接口:IUserManageDAL
    /// </summary>
    public interface IUserManageDAL
    {
        BidderVM GetBidderByName(string name);
        List<BidderVM> GetPassList(string bidID);
        List<BidderVM> GetPassStepList(string bidID, string stepID);
        BidderVM GetBidderVMData(BidderVM vm);
        bool IsHaveBidder(BidderRecordVM vm);
        List<BidderVM> GetList(string bidsection);
        List<BidderVM> GetListByRecord(string bidsectionID);
        List<DepartmentVM> GetDepartmentList(string EnterpriseID);
        ManagerVM GetManagerVM(ManagerVM vm);
        List<ManagerVM> GetManagerList(string EnterpriseID);
        bool AddManager(ManagerVM vm);
        List<SupervisionVM> GeSupervisiontList(string _bidSectionID);
        bool BatchInsertSupervision(List<SupervisionVM> list);
        bool DeleteBySectionId(string sectionId);
        string UpdateExpertState(string bidID);
        int InsertExperter(ExperterVM VM);
        List<ExperterVM> GetListBySectionID(string bidSectionID);
        List<ExperterVM> GetALLBySectionID(string bidSectionID);
        ExperterVM GetExperterByName(ExperterVM vm);
        SupervisionVM GetSupervisionByPhone(SupervisionVM vm);
        bool SetLead(string id, string bidID);
        bool SaveLead(string ExperterID, string BidSectionID, int IsLeader);
        bool AddUser(UserInfoVM vm);
        bool UpdateUser(UserInfoVM vm);
        MessagePushVM GetSingleMessage(string EnterpriseID, string UserID);
        bool SystemInit(LoginModel _LoginModel, SysAdminModel _SysAdminModel, List<NoevalStepModel> lsNoEval);
        List<ElectronicSignatureVM> GetALLElectronicSignBySectionIDPersonID(string bidSectionID, string personID);
        bool IsHavingPerson(ElectronicSignatureVM Person);
        int InsertElectionicSign(ElectronicSignatureVM Person);
        List<BidSectionVM> GetALLSectionIDByProjectID(string projectID);
        bool ImportES(string bidSectionID, string currbidSectionID);
        bool BatchInsertExpertSupervision(List<ExtractExpertToosDto> list);
        List<ExperterVM> GetALLBySectionIDByCommitteeType(string bidSectionID, int committeeType);
        List<ElectronicSignatureVM> GetAllRoleESignInfoByBidSectionId(ElectronicSignatureVM model);
        List<BidderVM> GetBidderList(List<Guid> bidsections);
        List<BidContactInformationVM> GetListByRecord_New(string bidsection);
        List<BidContactInformationVM> GetListFromContactInformation(string bidsection);
        List<ManagerVM> GetManagerVMList(ManagerVM model);
        SupervisionVM GetSupervisionInfoByBidSectionPhone(SupervisionVM model);
        ElectronicSignatureVM QueryESignUserPwd(ElectronicSignatureVM model);
        bool SaveLeadByGov(string ExperterID, string BidSectionID, int IsLeader, int CommitteeType);
        bool SyncHandWriteSignByBidSectionId(string bidSectionID);
        bool SynchESToOther(string bidSectionID, List<Guid> lstBidSectionID);
        bool UpdateESignAccountId(List<ElectronicSignatureVM> list);
        bool UpdateESignPassword(ElectronicSignatureVM model);
        bool UpdateOnlineESign(ElectronicSignatureVM model);
    }
}
