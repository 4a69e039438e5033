/*
 * Bidders, contact information, departments, managers, supervisors, experts, users, message pushes
 * and electronic signatures are served by a business layer that mostly forwards each call to an
 * IUserManageDAL. Methods that take DTOs (UserManageDto, ExpertDto, ParaDto) unpack only the
 * fields they need into separate DAL arguments. Expert lists get IsLeaderText filled in from the
 * numeric IsLeader code. Signature lists get ESignStatusName from ESignStatus, and SaveLead picks
 * one of two DAL writes by the IsGovPur flag. The DAL is set once at construction, and no other
 * state is kept.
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
    public class UserManageBLL : IUserManageBLL
    {
        /// <summary>
        /// Set by either constructor and never reassigned; every member reads it.
        /// </summary>
        private readonly IUserManageDAL dal;
        public UserManageBLL(IUserManageDAL _dal)
        {
            dal = _dal;
        }
        public UserManageBLL()
        {
            dal = new UserManageDAL();
        }

        public BidderVM GetBidderByName(string name)
        {
            // The name lookup result comes straight from the DAL, with no null check or mapping
            // here.
            return dal.GetBidderByName(name);
        }

        public List<BidderVM> GetPassList(string bidID)
        {
            return dal.GetPassList(bidID);
        }

        public List<BidderVM> GetPassStepList(UserManageDto dto)
        {
            // Only bidID and StepID are read from the DTO; a null dto throws before the DAL is
            // reached.
            return dal.GetPassStepList(dto.bidID, dto.StepID);
        }

        public List<BidderVM> GetList(string bidsection)
        {
            return dal.GetList(bidsection);
        }

        public List<BidContactInformationVM> GetListFromContactInformation(string bidsection)
        {
            return dal.GetListFromContactInformation(bidsection);
        }

        /// <summary>
        /// 获取投标人列表
        /// </summary>
        public List<BidderVM> GetBidderList(List<Guid> bidsections)
        {
            // The list of section Guids is passed unchanged, so any filtering by it happens in the
            // DAL.
            return dal.GetBidderList(bidsections);
        }

        public List<BidderVM> GetListByRecord(string bidsection)
        {
            return dal.GetListByRecord(bidsection);
        }
        public List<BidContactInformationVM> GetListByRecord_New(string bidsection)
        {
            return dal.GetListByRecord_New(bidsection);
        }
        public BidderVM GetBidderVMData(BidderVM vm)
        {
            return dal.GetBidderVMData(vm);
        }
        public bool IsHaveBidder(BidderRecordVM vm)
        {
            return dal.IsHaveBidder(vm);
        }
        public List<DepartmentVM> GetDepartmentList(string EnterpriseID)
        {
            return dal.GetDepartmentList(EnterpriseID);
        }

        public bool AddManager(ManagerVM vm)
        {
            return dal.AddManager(vm);
        }

        public ManagerVM GetManagerVM(ManagerVM vm)
        {
            return dal.GetManagerVM(vm);
        }

        public List<ManagerVM> GetManagerList(string EnterpriseID)
        {
            return dal.GetManagerList(EnterpriseID);
        }

        public List<SupervisionVM> GeSupervisiontList(string _bidSectionID)
        {
            return dal.GeSupervisiontList(_bidSectionID);
        }
        public bool BatchInsertSupervision(List<SupervisionVM> list)
        {
            // The whole list goes to the DAL in one call that reports a single bool.
            return dal.BatchInsertSupervision(list);
        }

        public bool DeleteBySectionId(string sectionId)
        {
            return dal.DeleteBySectionId(sectionId);
        }

        public string UpdateExpertState(string bidID)
        {
            // Returns the DAL's string result, not a bool like the other writes.
            return dal.UpdateExpertState(bidID);
        }
        public int InsertExperter(ExperterVM experter)
        {
            ISystemConfigBLL systemBLL = new SystemConfigBLL();
            return dal.InsertExperter(experter);
        }

        /// <summary>
        /// Fetches the section's experts, then labels each in place: IsLeader 1 gives "组长", 2 "组员",
        /// 3 "业主" and 4 "组长兼业主". A null IsLeader or any other value leaves IsLeaderText as the DAL
        /// set it, and a null list is returned as null.
        /// </summary>
        public List<ExperterVM> GetListBySectionID(string bidSectionID)
        {
            List<ExperterVM> list = dal.GetListBySectionID(bidSectionID);
            if (list != null)
            {
                foreach (ExperterVM item in list)
                {
                    if (item.IsLeader != null)
                    {
                        switch (item.IsLeader)
                        {
                            case 1:
                                item.IsLeaderText = "组长";
                                break;
                            case 2:
                                item.IsLeaderText = "组员";
                                break;
                            case 3:
                                item.IsLeaderText = "业主";
                                break;
                            case 4:
                                item.IsLeaderText = "组长兼业主";
                                break;
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Same labelling as GetListBySectionID, applied to the GetALLBySectionID result; the
        /// mapping is repeated in three methods, so a new IsLeader code has to be added to each.
        /// </summary>
        public List<ExperterVM> GetALLBySectionID(string bidSectionID)
        {
            List<ExperterVM> list = dal.GetALLBySectionID(bidSectionID);
            if (list != null)
            {
                foreach (ExperterVM item in list)
                {
                    if (item.IsLeader != null)
                    {
                        switch (item.IsLeader)
                        {
                            case 1:
                                item.IsLeaderText = "组长";
                                break;
                            case 2:
                                item.IsLeaderText = "组员";
                                break;
                            case 3:
                                item.IsLeaderText = "业主";
                                break;
                            case 4:
                                item.IsLeaderText = "组长兼业主";
                                break;
                        }
                    }
                }
            }
            return list;
        }
        
        public List<ExperterVM> GetALLBySectionIDByCommitteeType(ExpertDto dto)
        {
            // Reads BidSectionID and CommitteeType from the DTO, then labels IsLeader codes as in
            // the two methods above.
            List<ExperterVM> list = dal.GetALLBySectionIDByCommitteeType(dto.BidSectionID, dto.CommitteeType);
            if (list != null)
            {
                foreach (ExperterVM item in list)
                {
                    if (item.IsLeader != null)
                    {
                        switch (item.IsLeader)
                        {
                            case 1:
                                item.IsLeaderText = "组长";
                                break;
                            case 2:
                                item.IsLeaderText = "组员";
                                break;
                            case 3:
                                item.IsLeaderText = "业主";
                                break;
                            case 4:
                                item.IsLeaderText = "组长兼业主";
                                break;
                        }
                    }
                }
            }
            return list;
        }
        public ExperterVM GetExperterByName(ExperterVM vm)
        {
            return dal.GetExperterByName(vm);
        }
        public SupervisionVM GetSupervisionByPhone(SupervisionVM vm)
        {
            return dal.GetSupervisionByPhone(vm);
        }
        public SupervisionVM GetSupervisionInfoByBidSectionPhone(SupervisionVM vm)
        {
            return dal.GetSupervisionInfoByBidSectionPhone(vm);
        }
      
        /// <summary>
        /// AddUser and UpdateUser pass UserInfoVM directly, with no ToModel mapping as in the CRUD
        /// classes.
        /// </summary>
        public bool AddUser(UserInfoVM vm)
        {
            return dal.AddUser(vm);
        }
        public bool UpdateUser(UserInfoVM vm)
        {
            return dal.UpdateUser(vm);
        }
        public MessagePushVM GetSingleMessage(ParaDto dto)
        {
            // Para1 and Para2 of the generic DTO become the DAL's two arguments, in that order.
            return dal.GetSingleMessage(dto.Para1, dto.Para2);
        }
        public bool SystemInit(UserManageDto dto)
        {
            // Forwards three DTO members (loginModel, sysAdminModel, lsNoevalStep) in one DAL call
            // whose bool is the whole result.
            return dal.SystemInit(dto.loginModel, dto.sysAdminModel, dto.lsNoevalStep);
        }

        public bool SetLead(UserManageDto dto)
        {
            // Takes only id and bidID, unlike SaveLead below, which also passes IsLeader.
            return dal.SetLead(dto.id, dto.bidID);
        }
        /// <summary>
        /// IsGovPur chooses the write: true calls SaveLeadByGov with CommitteeType as well, false
        /// calls SaveLead without it, so dto.IsGovPur = false ignores dto.CommitteeType entirely. x
        /// starts false but one branch always overwrites it.
        /// </summary>
        public bool SaveLead(UserManageDto dto)
        {
            bool x = false;
            if (dto.IsGovPur)
            {
                x= dal.SaveLeadByGov(dto.id, dto.bidID,dto.IsLeader,dto.CommitteeType);
            }
            else
            {
                x = dal.SaveLead(dto.id, dto.bidID, dto.IsLeader);
            }
            return  x;
        }


        public List<ElectronicSignatureVM> GetALLElectronicSignBySectionIDPersonID(ElectronicSignatureVM ES)
        {
            // Only BidSectionID and PersonID are taken from the passed view model.
            return dal.GetALLElectronicSignBySectionIDPersonID(ES.BidSectionID, ES.PersonID);
        }

        public bool SyncHandWriteSignByBidSectionId(string bidSectionId)
        {
            return dal.SyncHandWriteSignByBidSectionId(bidSectionId);
        }

        /// <summary>
        /// Unlike the method above, the whole ES object goes to the DAL. Display names are then set
        /// by ESignStatus: 0 "未开始", 1 "进行中", 2 "已签署", 4 "已拒签". Status 3 or any other value leaves
        /// ESignStatusName untouched, and the same list instance is returned after being changed in
        /// place.
        /// </summary>
        public List<ElectronicSignatureVM> GetAllRoleESignInfoByBidSectionId(ElectronicSignatureVM ES)
        {
            List<ElectronicSignatureVM> lstEleSignInfo = dal.GetAllRoleESignInfoByBidSectionId(ES);
            foreach (ElectronicSignatureVM item in lstEleSignInfo)
            {
                if (item.ESignStatus == 0)
                {
                    item.ESignStatusName = "未开始";
                }
                else if (item.ESignStatus == 1)
                {
                    item.ESignStatusName = "进行中";
                }
                else if (item.ESignStatus == 2)
                {
                    item.ESignStatusName = "已签署";
                }
                else if (item.ESignStatus == 4)
                {
                    item.ESignStatusName = "已拒签";
                }
            }
            return lstEleSignInfo;
        }

        public bool UpdateESignAccountId(List<ElectronicSignatureVM> lstEleSignInfo)
        {
            // The whole list is sent in one DAL call that reports a single bool.
            return dal.UpdateESignAccountId(lstEleSignInfo);
        }

        public bool UpdateESignPassword(ElectronicSignatureVM signInfo)
        {
            return dal.UpdateESignPassword(signInfo);
        }

        public ElectronicSignatureVM QueryESignUserPwd(ElectronicSignatureVM signInfo)
        {
            return dal.QueryESignUserPwd(signInfo);
        }

        /// <summary>
        /// 判断当前项目下该用户是否已存在签章信息
        /// </summary>
        public bool IsHavingPerson(ElectronicSignatureVM vm)
        {
            return dal.IsHavingPerson(vm);
        }

        /// <summary>
        /// 添加电子签章人员和业务的关联
        /// </summary>
        public int InsertElectionicSign(ElectronicSignatureVM person)
        {
            return dal.InsertElectionicSign(person);
        }

        /// <summary>
        /// 更新人员和电子签章关系
        /// </summary>
        public bool UpdateOnlineESign(ElectronicSignatureVM person)
        {
            return dal.UpdateOnlineESign(person);
        }

        /// <summary>
        /// 通过项目ID查询所有标段
        /// </summary>
        public List<BidSectionVM> GetALLSectionIDByProjectID(string projectID)
        {
            return dal.GetALLSectionIDByProjectID(projectID);
        }

        /// <summary>
        /// 导入含电子印章账号和密码的excel
        /// </summary>
        public bool ImportES(ParaDto dto)
        {
            // Reuses ParaDto, passing Para1 and Para2 as the DAL's two arguments.
            return dal.ImportES(dto.Para1, dto.Para2);
        }


        public List<ManagerVM> GetManagerVMList(ManagerVM vm)
        {
            return dal.GetManagerVMList(vm);
        }

        public bool BatchInsertExpertSupervision(List<ExtractExpertToosDto> lstToosDto)
        {
            // The DTO list is handed to the DAL as one batch call.
            return dal.BatchInsertExpertSupervision(lstToosDto);
        }

        public bool SynchESToOther(ParaDto dto)
        {
            // Uses Para4 and Para5 of ParaDto, not Para1 and Para2 as GetSingleMessage and
            // ImportES do.
            return dal.SynchESToOther(dto.Para4, dto.Para5);
        }
    }
}
