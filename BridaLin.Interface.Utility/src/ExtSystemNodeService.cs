/*
 * Forwards ISystemNodeBLL operations to remote endpoints under "/api/systemnode/". These cover
 * creating, updating and deleting nodes, looking them up by bid section, template, level or type,
 * and moving them through open, finish, reopen and end calls. Each method joins _serviceAddr with
 * a fixed path, passes its single argument to HttpClientHelper.Get and returns that call's result.
 * The class holds no state of its own, so it enforces no call order; any such rule is left to the
 * remote side.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ProxyService;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.Interface.Utility
{
    public class ExtSystemNodeService : CSharpSingletion<ExtSystemNodeService>, ISystemNodeBLL
    {
        public bool Insert(SystemNodeVM vm)
        {
            var url = _serviceAddr + "/api/systemnode/insert/";
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, vm);
        }

        /// <summary>
        /// InsertList sends every node in one call and gets back one bool, so a false result does
        /// not say which node failed.
        /// </summary>
        public bool InsertList(List<SystemNodeVM> lstNodes)
        {
            var url = _serviceAddr + "/api/systemnode/insertlist/";
            return HttpClientHelper.Get<bool, List<SystemNodeVM>>(url, lstNodes);
        }

        public bool Update(SystemNodeVM vm)
        {
            var url = _serviceAddr + "/api/systemnode/update/";
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, vm);
        }

        /// <summary>
        /// This path segment keeps its mixed case as written, unlike the lowercase paths around it.
        /// </summary>
        public bool UpdateList(List<SystemNodeVM> lstNode)
        {
            var url = _serviceAddr + "/api/systemnode/UpdateList/";
            return HttpClientHelper.Get<bool, List<SystemNodeVM>>(url, lstNode);
        }

        /// <summary>
        /// IDs are sent as strings here, while SetDefaultSystemNodeByEvalNode takes a Guid, so the
        /// caller must supply whichever form each method expects.
        /// </summary>
        public bool Delete(string ID)
        {
            var url = _serviceAddr + "/api/systemnode/delete/";
            return HttpClientHelper.Get<bool, string>(url, ID);
        }

        /// <summary>
        /// This sends its string to a different endpoint than Delete. The two signatures match, so
        /// picking the wrong method still compiles.
        /// </summary>
        public bool DeleteByBidsectionID(string ID)
        {
            var url = _serviceAddr + "/api/systemnode/deletebybidsectionid/";
            return HttpClientHelper.Get<bool, string>(url, ID);
        }
        public bool UpdateSortNum(SystemNodeVM vm)
        {
            var url = _serviceAddr + "/api/systemnode/updatesortnum/";
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, vm);
        }

        public SystemNodeVM GetSystemNodeVM(string ID)
        {
            var url = _serviceAddr + "/api/systemnode/getsystemnodevm/";
            return HttpClientHelper.Get<SystemNodeVM, string>(url, ID);
        }

        public SystemNodeTemplateVM GetSystemNodeTemplate(string ID)
        {
            var url = _serviceAddr + "/api/systemnode/getsystemnodetemplate/";
            return HttpClientHelper.Get<SystemNodeTemplateVM, string>(url, ID);
        }

        public List<SystemNodeVM> GetNodeListByBidSection(string BidSectionID)
        {
            var url = _serviceAddr + "/api/systemnode/getnodelistbybidsection/";
            return HttpClientHelper.Get<List<SystemNodeVM>, string>(url, BidSectionID);
        }

        /// <summary>
        /// GetNodeListByLevel, GetNodeListByIDAndType and GetNodeByBidIDAndType also take a model
        /// as the query. Which of its fields each endpoint reads is not decided in this class.
        /// </summary>
        public List<SystemNodeVM> GetNodeListByTemplate(SystemNodeTemplateVM vm)
        {
            var url = _serviceAddr + "/api/systemnode/getnodelistbytemplate/";
            return HttpClientHelper.Get<List<SystemNodeVM>, SystemNodeTemplateVM>(url, vm);
        }

        public List<SystemNodeVM> GetNodeListByLevel(SystemNodeVM vm)
        {
            var url = _serviceAddr + "/api/systemnode/getnodelistbylevel/";
            return HttpClientHelper.Get<List<SystemNodeVM>, SystemNodeVM>(url, vm);
        }

        public List<SystemNodeVM> GetNodeListByIDAndType(SystemNodeVM vm)
        {
            var url = _serviceAddr + "/api/systemnode/getnodelistbyidandtype/";
            return HttpClientHelper.Get<List<SystemNodeVM>, SystemNodeVM>(url, vm);
        }

        public SystemNodeVM GetNodeByBidIDAndType(SystemNodeVM vm)
        {
            var url = _serviceAddr + "/api/systemnode/getnodebybididandtype/";
            return HttpClientHelper.Get<SystemNodeVM, SystemNodeVM>(url, vm);
        }
        public bool DeleteByStepID(string ID)
        {
            var url = _serviceAddr + "/api/systemnode/deletebystepid/";
            return HttpClientHelper.Get<bool, string>(url, ID);
        }

        /// <summary>
        /// This sends the whole list of step ids in one call, in contrast to DeleteByStepID, which
        /// takes a single string.
        /// </summary>
        public bool MultDeleteByStepID(List<string> lst)
        {
            var url = _serviceAddr + "/api/systemnode/multdeletebystepid/";
            return HttpClientHelper.Get<bool, List<string>>(url, lst);
        }

        /// <summary>
        /// FinishSysNode, OpenSysNode, ReOpenSysNode and EndSysNode each send the node as it is.
        /// Nothing here checks the node's current state before the call.
        /// </summary>
        public bool FinishSysNode(SystemNodeVM sysNode)
        {
            var url = _serviceAddr + "/api/systemnode/finishsysnode/";
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, sysNode);
        }

        public bool OpenSysNode(SystemNodeVM sysNode)
        {
            var url = _serviceAddr + "/api/systemnode/opensysnode/";
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, sysNode);
        }
        public bool ReOpenSysNode(SystemNodeVM sysNode)
        {
            var url = _serviceAddr + "/api/systemnode/ReOpenSysNode/";
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, sysNode);
        }
        public bool EndSysNode(SystemNodeVM sysNode)
        {
            var url = _serviceAddr + "/api/systemnode/EndSysNode/";
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, sysNode);
        }

        /// <summary>
        /// InitSysNode and EvalFailHandle take a SystemNodeDto instead of a node model and report
        /// only success or failure.
        /// </summary>
        public bool InitSysNode(SystemNodeDto dto)
        {
            var url = _serviceAddr + "/api/systemnode/initsysnode/";
            return HttpClientHelper.Get<bool, SystemNodeDto>(url, dto);
        }

        public bool EvalFailHandle(SystemNodeDto dto)
        {
            var url = _serviceAddr + "/api/systemnode/evalfailhandle/";
            return HttpClientHelper.Get<bool, SystemNodeDto>(url, dto);
        }

        public SystemNodeVM GetNodeByBidIdNodeTypeAndLevel(SystemNodeVM node)
        {
            var url = _serviceAddr + "/api/systemnode/getnodebybididnodetypeandlevel/";
            return HttpClientHelper.Get<SystemNodeVM, SystemNodeVM>(url, node);
        }
        /// <summary>
        /// The Guid is passed as a typed value, not converted to text first.
        /// </summary>
        public bool SetDefaultSystemNodeByEvalNode(Guid bidsectionId)
        {
            var url = _serviceAddr + "/api/systemnode/SetDefaultSystemNodeByEvalNode/";
            return HttpClientHelper.Get<bool, Guid>(url, bidsectionId);
        }

        public List<SystemNodeVM> GetSystemNodeList(BidSectionVM vM)
        {
            var url = _serviceAddr + "/api/systemnode/getsystemnodelist/";
            return HttpClientHelper.Get<List<SystemNodeVM>, BidSectionVM>(url, vM);
        }

        /// <summary>
        /// This takes the bid section id as a string, while SetDefaultSystemNodeByEvalNode takes it
        /// as a Guid.
        /// </summary>
        public bool SetNodeDefaultstate(string bidsectionId)
        {
            var url = _serviceAddr + "/api/systemnode/SetNodeDefaultstate/";
            return HttpClientHelper.Get<bool, string>(url, bidsectionId);
        }
    }
}
