/*
 * Proxies user, bidder, contact, department, manager, expert, supervision, message, lead and
 * signature operations to a remote /api/usermanage service. Every method appends a literal route
 * to the address taken once from ServiceConfig.ToolAzureAddr, passes one argument (an id string, a
 * Guid list, a view model, a DTO or a list of these) to HttpClientHelper.Get, and returns the
 * typed result with no checks, retries or caching. The class itself imposes no order between
 * calls.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class UserManageService : IUserManageBLL
    {
        /// <summary>
        /// Set by the field initializer when the instance is created; for a base B each URL is B +
        /// "/api/usermanage/...", so a trailing slash on B would double the slash.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public BidderVM GetBidderByName(string name)
        {
            string url = _serviceAddr + "/api/usermanage/getbidderbyname/";
            // No try/catch surrounds this or any other call in the class, so an exception thrown
            // by HttpClientHelper.Get reaches the caller unchanged.
            BidderVM i = HttpClientHelper.Get<BidderVM, string>(url, name);
            return i;

        }

        public List<BidderVM> GetPassList(string bidID)
        {
            string url = _serviceAddr + "/api/usermanage/getpasslist/";
            List<BidderVM> lst = HttpClientHelper.Get<List<BidderVM>, string>(url, bidID);
            return lst;
        }

        public List<BidderVM> GetPassStepList(UserManageDto dto)
        {
            string url = _serviceAddr + "/api/usermanage/getpasssteplist/";
            // Unlike GetPassList, this takes a UserManageDto, so any filter values must already be
            // set on that object by the caller.
            List<BidderVM> lst = HttpClientHelper.Get<List<BidderVM>, UserManageDto>(url, dto);
            return lst;
        }

        public List<BidderVM> GetList(string bidsection)
        {
            string url = _serviceAddr + "/api/usermanage/getlist/";
            List<BidderVM> vm = HttpClientHelper.Get<List<BidderVM>, string>(url, bidsection);
            return vm;
        }


        public List<BidContactInformationVM> GetListFromContactInformation(string bidsection)
        {
            // Takes the same section string as GetList but hits a different route and returns
            // BidContactInformationVM rows instead of BidderVM.
            string url = _serviceAddr + "/api/usermanage/getlistfromcontactinformation/";
            List<BidContactInformationVM> vm = HttpClientHelper.Get<List<BidContactInformationVM>, string>(url, bidsection);
            return vm;
        }

        public List<BidderVM> GetBidderList(List<Guid> bidsections)
        {
            // Mixed-case and lower-case routes both appear in this class; each string must match
            // the server route exactly as written, e.g. GetBidderList here versus getlist above.
            string url = _serviceAddr + "/api/usermanage/GetBidderList/";
            // The only method here taking a List<Guid>, so several sections go in one call; an
            // empty list is passed through rather than short-circuited to an empty result.
            List<BidderVM> vm = HttpClientHelper.Get<List<BidderVM>, List<Guid>>(url, bidsections);
            return vm;
        }

        public List<BidderVM> GetListByRecord(string bidsection)
        {
            string url = _serviceAddr + "/api/usermanage/getlistbyrecord/";
            List<BidderVM> vm = HttpClientHelper.Get<List<BidderVM>, string>(url, bidsection);
            return vm;
        }

        public List<BidContactInformationVM> GetListByRecord_New(string bidsection)
        {
            // The _new route returns contact-information rows rather than BidderVM, so
            // GetListByRecord and this method are not interchangeable for callers.
            string url = _serviceAddr + "/api/usermanage/getlistbyrecord_new/";
            List<BidContactInformationVM> vm = HttpClientHelper.Get<List<BidContactInformationVM>, string>(url, bidsection);
            return vm;
        }

        public BidderVM GetBidderVMData(BidderVM vm)
        {
            string url = _serviceAddr + "/api/usermanage/getbiddervmdata/";
            BidderVM i = HttpClientHelper.Get<BidderVM, BidderVM>(url, vm);
            return i;
        }

        public bool IsHaveBidder(BidderRecordVM vm)
        {
            string url = _serviceAddr + "/api/usermanage/ishavebidder/";
            bool result = HttpClientHelper.Get<bool, BidderRecordVM>(url, vm);
            return result;
        }


        public List<DepartmentVM> GetDepartmentList(string EnterpriseID)
        {
            string url = _serviceAddr + "/api/usermanage/getdepartmentlist/";
            // EnterpriseID is passed as a raw string; GetManagerList below is keyed by the same
            // enterprise id.
            List<DepartmentVM> vm = HttpClientHelper.Get<List<DepartmentVM>, string>(url, EnterpriseID);
            return vm;
        }

        public string UpdateExpertState(List<ExperterVM> list)
        {
            // This route is shared with the UpdateExpertState(string) overload further down; C#
            // picks the overload by argument type at compile time, so a List<ExperterVM> goes here
            // and a bid id goes there, both to the same URL.
            string url = _serviceAddr + "/api/usermanage/UpdateExpertState/";
            string vm = HttpClientHelper.Get<string, List<ExperterVM>>(url, list);
            return vm;
        }


        public bool AddManager(ManagerVM vm)
        {
            string url = _serviceAddr + "/api/usermanage/addmanager/";
            bool result = HttpClientHelper.Get<bool, ManagerVM>(url, vm);
            return result;
        }

        public ManagerVM GetManagerVM(ManagerVM vm)
        {
            string url = _serviceAddr + "/api/usermanage/getmanagervm/";
            ManagerVM i = HttpClientHelper.Get<ManagerVM, ManagerVM>(url, vm);
            return i;
        }

        public List<ManagerVM> GetManagerList(string EnterpriseID)
        {
            string url = _serviceAddr + "/api/usermanage/getmanagerlist/";
            List<ManagerVM> lst = HttpClientHelper.Get<List<ManagerVM>, string>(url, EnterpriseID);
            return lst;
        }



        public List<SupervisionVM> GeSupervisiontList(string _bidSectionID)
        {
            string url = _serviceAddr + "/api/usermanage/gesupervisiontlist/";
            // The route keeps the method's spelling "gesupervisiontlist"; it is matched as
            // written, so it must stay in step with the server route rather than with other names.
            List<SupervisionVM> lst = HttpClientHelper.Get<List<SupervisionVM>, string>(url, _bidSectionID);
            return lst;
        }

        public bool BatchInsertSupervision(List<SupervisionVM> list)
        {
            string url = _serviceAddr + "/api/usermanage/batchinsertsupervision/";
            // The whole list goes in one call and one bool comes back, so the result cannot tell
            // which items succeeded; an empty list is sent as is.
            bool result = HttpClientHelper.Get<bool, List<SupervisionVM>>(url, list);
            return result;
        }

        public bool DeleteBySectionId(string sectionId)
        {
            string url = _serviceAddr + "/api/usermanage/deletebysectionid/";
            bool result = HttpClientHelper.Get<bool, string>(url, sectionId);
            return result;
        }

        public int InsertExperter(ExperterVM VM)
        {
            string url = _serviceAddr + "/api/usermanage/insertexperter/";
            // Returns the int from the helper unchanged; as with InsertElectionicSign, its meaning
            // is set by the endpoint.
            int result = HttpClientHelper.Get<int, ExperterVM>(url, VM);
            return result;
        }

        public List<ExperterVM> GetListBySectionID(string bidSectionID)
        {
            string url = _serviceAddr + "/api/usermanage/getlistbysectionid/";
            List<ExperterVM> lst = HttpClientHelper.Get<List<ExperterVM>, string>(url, bidSectionID);
            return lst;
        }

        public List<ExperterVM> GetALLBySectionIDByCommitteeType(ExpertDto dto)
        {
            string url = _serviceAddr + "/api/usermanage/getallbysectionidbycommitteetype/";
            // Unlike GetListBySectionID and GetALLBySectionID, which take a bare section id, this
            // takes an ExpertDto, so more than the section id can be sent.
            List<ExperterVM> lst = HttpClientHelper.Get<List<ExperterVM>, ExpertDto>(url, dto);
            return lst;
        }


        public List<ExperterVM> GetALLBySectionID(string bidSectionID)
        {
            // Differs from GetListBySectionID only in route (mixed-case GetALLBySectionID versus
            // getlistbysectionid); the result type is the same.
            string url = _serviceAddr + "/api/usermanage/GetALLBySectionID/";
            List<ExperterVM> lst = HttpClientHelper.Get<List<ExperterVM>, string>(url, bidSectionID);
            return lst;
        }

        public ExperterVM GetExperterByName(ExperterVM vm)
        {
            string url = _serviceAddr + "/api/usermanage/getexperterbyname/";
            ExperterVM i = HttpClientHelper.Get<ExperterVM, ExperterVM>(url, vm);
            return i;
        }

        public SupervisionVM GetSupervisionByPhone(SupervisionVM vm)
        {
            // These lookups send the whole view model, so the caller sets the name or phone fields
            // first; this class does not copy the result back into vm.
            string url = _serviceAddr + "/api/usermanage/getsupervisionbyphone/";
            SupervisionVM i = HttpClientHelper.Get<SupervisionVM, SupervisionVM>(url, vm);
            return i;
        }

        public SupervisionVM GetSupervisionInfoByBidSectionPhone(SupervisionVM vm)
        {
            string url = _serviceAddr + "/api/usermanage/getsupervisioninfobybidsectionphone/";
            SupervisionVM i = HttpClientHelper.Get<SupervisionVM, SupervisionVM>(url, vm);
            return i;
        }


        public bool AddUser(UserInfoVM vm)
        {
            string url = _serviceAddr + "/api/usermanage/adduser/";
            bool result = HttpClientHelper.Get<bool, UserInfoVM>(url, vm);
            return result;
        }


        public bool UpdateUser(UserInfoVM vm)
        {
            // AddUser and UpdateUser send the same UserInfoVM type to different routes; the method
            // chosen, not a flag on the model, decides which route is used.
            string url = _serviceAddr + "/api/usermanage/updateuser/";
            bool result = HttpClientHelper.Get<bool, UserInfoVM>(url, vm);
            return result;
        }


        public MessagePushVM GetSingleMessage(ParaDto dto)
        {
            string url = _serviceAddr + "/api/usermanage/getsinglemessage/";
            // ParaDto is also the argument for ImportES and SynchESToOther, so the same DTO type
            // carries different requests depending on the route.
            MessagePushVM vm = HttpClientHelper.Get<MessagePushVM, ParaDto>(url, dto);
            return vm;
        }


        public bool SystemInit(UserManageDto dto)
        {
            string url = _serviceAddr + "/api/usermanage/systeminit/";
            bool result = HttpClientHelper.Get<bool, UserManageDto>(url, dto);
            return result;
        }


        public bool SetLead(UserManageDto dto)
        {
            // SystemInit, SetLead and SaveLead all take a UserManageDto and differ only by route;
            // nothing here enforces calling SetLead before SaveLead.
            string url = _serviceAddr + "/api/usermanage/setlead/";
            bool result = HttpClientHelper.Get<bool, UserManageDto>(url, dto);
            return result;
        }


        public bool SaveLead(UserManageDto dto)
        {
            string url = _serviceAddr + "/api/usermanage/savelead/";
            bool result = HttpClientHelper.Get<bool, UserManageDto>(url, dto);
            return result;
        }

        public string UpdateExpertState(string bidID)
        {
            string url = _serviceAddr + "/api/usermanage/UpdateExpertState/";
            // Same URL as the list overload above, but the argument is a single bid id string, so
            // the route receives a list in one case and a plain string in the other.
            string result = HttpClientHelper.Get<string, string>(url, bidID);
            return result;
        }


        #region 电子签章

        public List<ElectronicSignatureVM> GetALLElectronicSignBySectionIDPersonID(ElectronicSignatureVM dto)
        {
            // Lookups in this region pass an ElectronicSignatureVM as the query object; which of
            // its fields identify the section and person is left to the caller and the server.
            string url = _serviceAddr + "/api/usermanage/GetALLElectronicSignBySectionIDPersonID/";
            List<ElectronicSignatureVM> items = HttpClientHelper.Get<List<ElectronicSignatureVM>, ElectronicSignatureVM>(url, dto);
            return items;
        }

        public List<ElectronicSignatureVM> GetAllRoleESignInfoByBidSectionId(ElectronicSignatureVM ES)
        {
            string url = _serviceAddr + "/api/usermanage/GetAllRoleESignInfoByBidSectionId/";
            List<ElectronicSignatureVM> items = HttpClientHelper.Get<List<ElectronicSignatureVM>, ElectronicSignatureVM>(url, ES);
            return items;
        }

        public bool UpdateESignAccountId(List<ElectronicSignatureVM> lstEleSignInfo)
        {
            string url = _serviceAddr + "/api/usermanage/UpdateESignAccountId/";
            // One bool covers the whole list, so a partial update cannot be told apart from a full
            // one by this return value.
            bool result = HttpClientHelper.Get<bool, List<ElectronicSignatureVM>>(url, lstEleSignInfo);
            return result;
        }

        public bool UpdateESignPassword(ElectronicSignatureVM signInfo)
        {
            string url = _serviceAddr + "/api/usermanage/updateesignpassword/";
            bool result = HttpClientHelper.Get<bool, ElectronicSignatureVM>(url, signInfo);
            return result;
        }

        public ElectronicSignatureVM QueryESignUserPwd(ElectronicSignatureVM signInfo)
        {
            string url = _serviceAddr + "/api/usermanage/queryesignuserpwd/";
            ElectronicSignatureVM items = HttpClientHelper.Get<ElectronicSignatureVM, ElectronicSignatureVM>(url, signInfo);
            return items;
        }

        public bool SyncHandWriteSignByBidSectionId(string bidSectionId)
        {
            string url = _serviceAddr + "/api/usermanage/SyncHandWriteSignByBidSectionId/";
            // Takes only a section id string, unlike the rest of this region, which passes
            // ElectronicSignatureVM objects.
            bool result = HttpClientHelper.Get<bool, string>(url, bidSectionId);
            return result;
        }


        #endregion



        public bool IsHavingPerson(ElectronicSignatureVM dto)
        {
            // IsHavingPerson, InsertElectionicSign and UpdateOnlineESign sit outside the region
            // but use the same ElectronicSignatureVM type and call pattern.
            string url = _serviceAddr + "/api/usermanage/IsHavingPerson/";
            bool result = HttpClientHelper.Get<bool, ElectronicSignatureVM>(url, dto);
            return result;
        }

        public int InsertElectionicSign(ElectronicSignatureVM VM)
        {
            string url = _serviceAddr + "/api/usermanage/InsertElectionicSign/";
            int result = HttpClientHelper.Get<int, ElectronicSignatureVM>(url, VM);
            return result;
        }


        public bool UpdateOnlineESign(ElectronicSignatureVM person)
        {
            string url = _serviceAddr + "/api/usermanage/UpdateOnlineESign/";
            bool result = HttpClientHelper.Get<bool, ElectronicSignatureVM>(url, person);
            return result;
        }


        public List<BidSectionVM> GetALLSectionIDByProjectID(string projectID)
        {
            string url = _serviceAddr + "/api/usermanage/GetALLSectionIDByProjectID/";
            List<BidSectionVM> item = HttpClientHelper.Get<List<BidSectionVM>, string>(url, projectID);
            return item;
        }


        public bool ImportES(ParaDto dto)
        {
            string url = _serviceAddr + "/api/usermanage/ImportES/";
            bool result = HttpClientHelper.Get<bool, ParaDto>(url, dto);
            return result;
        }


        public List<ManagerVM> GetManagerVMList(ManagerVM vm)
        {
            string url = _serviceAddr + "/api/usermanage/GetManagerVMList/";
            // Unlike GetManagerList, which takes an enterprise id string, this sends a whole
            // ManagerVM, so the caller chooses which fields to send.
            List<ManagerVM> lst = HttpClientHelper.Get<List<ManagerVM>, ManagerVM>(url, vm);
            return lst;
        }

        public bool BatchInsertExpertSupervision(List<ExtractExpertToosDto> lstToosDto)
        {
            string url = _serviceAddr + "/api/usermanage/BatchInsertExpertSupervision/";
            bool result = HttpClientHelper.Get<bool, List<ExtractExpertToosDto>>(url, lstToosDto);
            return result;
        }


        public bool SynchESToOther(ParaDto dto)
        {
            string url = _serviceAddr + "/api/usermanage/SynchESToOther/";
            // Like ImportES, this returns only a bool, so a caller learns success or failure but
            // no detail.
            bool result = HttpClientHelper.Get<bool, ParaDto>(url, dto);
            return result;
        }
    }
}
