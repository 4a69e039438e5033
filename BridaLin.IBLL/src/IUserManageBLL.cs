using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// UserManage 业务接口（实现：UserManageBLL, UserManageService）
    /// </summary>
    public interface IUserManageBLL
    {
        BidderVM GetBidderByName(string name);
        List<BidderVM> GetPassList(string bidID);
        List<BidderVM> GetPassStepList(UserManageDto dto);
        List<BidderVM> GetList(string bidsection);
        List<BidContactInformationVM> GetListFromContactInformation(string bidsection);
        List<BidderVM> GetBidderList(List<Guid> bidsections);
        List<BidderVM> GetListByRecord(string bidsection);
        List<BidContactInformationVM> GetListByRecord_New(string bidsection);
        BidderVM GetBidderVMData(BidderVM vm);
        bool IsHaveBidder(BidderRecordVM vm);
        List<DepartmentVM> GetDepartmentList(string EnterpriseID);
        bool AddManager(ManagerVM vm);
        ManagerVM GetManagerVM(ManagerVM vm);
        List<ManagerVM> GetManagerList(string EnterpriseID);
        List<SupervisionVM> GeSupervisiontList(string _bidSectionID);
        bool BatchInsertSupervision(List<SupervisionVM> list);
        bool DeleteBySectionId(string sectionId);
        int InsertExperter(ExperterVM VM);
        List<ExperterVM> GetListBySectionID(string bidSectionID);
        List<ExperterVM> GetALLBySectionIDByCommitteeType(ExpertDto dto);
        List<ExperterVM> GetALLBySectionID(string bidSectionID);
        ExperterVM GetExperterByName(ExperterVM vm);
        SupervisionVM GetSupervisionByPhone(SupervisionVM vm);
        SupervisionVM GetSupervisionInfoByBidSectionPhone(SupervisionVM vm);
        bool AddUser(UserInfoVM vm);
        bool UpdateUser(UserInfoVM vm);
        MessagePushVM GetSingleMessage(ParaDto dto);
        bool SystemInit(UserManageDto dto);
        bool SetLead(UserManageDto dto);
        bool SaveLead(UserManageDto dto);
        string UpdateExpertState(string bidID);
        List<ElectronicSignatureVM> GetALLElectronicSignBySectionIDPersonID(ElectronicSignatureVM dto);
        List<ElectronicSignatureVM> GetAllRoleESignInfoByBidSectionId(ElectronicSignatureVM ES);
        bool UpdateESignAccountId(List<ElectronicSignatureVM> lstEleSignInfo);
        bool UpdateESignPassword(ElectronicSignatureVM signInfo);
        ElectronicSignatureVM QueryESignUserPwd(ElectronicSignatureVM signInfo);
        bool SyncHandWriteSignByBidSectionId(string bidSectionId);
        bool IsHavingPerson(ElectronicSignatureVM dto);
        int InsertElectionicSign(ElectronicSignatureVM VM);
        bool UpdateOnlineESign(ElectronicSignatureVM person);
        List<BidSectionVM> GetALLSectionIDByProjectID(string projectID);
        bool ImportES(ParaDto dto);
        List<ManagerVM> GetManagerVMList(ManagerVM vm);
        bool BatchInsertExpertSupervision(List<ExtractExpertToosDto> lstToosDto);
        bool SynchESToOther(ParaDto dto);
    }
}
