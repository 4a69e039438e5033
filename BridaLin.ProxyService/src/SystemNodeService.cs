/*
 * Sends bid-section node operations to a remote service: each method of SystemNodeService joins a
 * route under /api/systemnode/ to the ServiceConfig address and returns whatever
 * HttpClientHelper.Get yields for that URL and its one argument. The methods come in groups that
 * share argument types and differ only in route: single and list forms of insert, update and
 * delete-by-step; three deletes keyed by a bare string; state changes that all take a
 * SystemNodeVM; and lookups that take a node, a template, a section view model or an ID.
 * GetSystemNodeTemplate returns the type GetNodeListByTemplate takes, so its result can feed that
 * call.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// Keeps only the address field; there is no caching, so each call goes to the helper afresh.
    /// </summary>
    public class SystemNodeService : ISystemNodeBLL
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool Insert(SystemNodeVM vm)
        {
            string url = _serviceAddr + "/api/systemnode/insert/";
            // One SystemNodeVM per call; InsertList sends many at once.
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, vm);
        }

        /// <summary>
        /// 批量新增
        /// </summary>
        /// <param name="lstNodes"></param>
        /// <returns></returns>
        public bool InsertList(List<SystemNodeVM> lstNodes)
        {
            string url = _serviceAddr + "/api/systemnode/insertlist/";
            // The whole list is one argument, so a batch is a single helper call and an empty list
            // still makes it.
            return HttpClientHelper.Get<bool, List<SystemNodeVM>>(url, lstNodes);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool Update(SystemNodeVM vm)
        {
            string url = _serviceAddr + "/api/systemnode/update/";
            // Update and UpdateSortNum send the same SystemNodeVM; only the route tells them
            // apart.
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, vm);
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="lstNode"></param>
        /// <returns></returns>
        public bool UpdateList(List<SystemNodeVM> lstNode)
        {
            string url = _serviceAddr + "/api/systemnode/UpdateList/";
            // This route keeps mixed case (UpdateList) unlike the lowercase update route; editing
            // it changes the exact URL text sent.
            return HttpClientHelper.Get<bool, List<SystemNodeVM>>(url, lstNode);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool Delete(string ID)
        {
            string url = _serviceAddr + "/api/systemnode/delete/";
            // Delete, DeleteByBidsectionID and DeleteByStepID all send one bare string; only the
            // route says which kind of ID it is, so a wrong kind of ID is not caught here.
            return HttpClientHelper.Get<bool, string>(url, ID);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteByBidsectionID(string ID)
        {
            string url = _serviceAddr + "/api/systemnode/deletebybidsectionid/";
            // The string goes to the section-keyed delete route.
            return HttpClientHelper.Get<bool, string>(url, ID);
        }

        /// <summary>
        /// 更新排序号
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool UpdateSortNum(SystemNodeVM vm)
        {
            string url = _serviceAddr + "/api/systemnode/updatesortnum/";
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, vm);
        }

        /// <summary>
        /// 根据ID获取模型
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public SystemNodeVM GetSystemNodeVM(string ID)
        {
            string url = _serviceAddr + "/api/systemnode/getsystemnodevm/";
            // Returns one node for an ID string; nothing checks the ID first.
            return HttpClientHelper.Get<SystemNodeVM, string>(url, ID);
        }

        /// <summary>
        /// 获取各阶段最后一个节点ID
        /// 以便将所有阶段的各个节点截取出来
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public SystemNodeTemplateVM GetSystemNodeTemplate(string ID)
        {
            string url = _serviceAddr + "/api/systemnode/getsystemnodetemplate/";
            // Its SystemNodeTemplateVM result is the argument type of GetNodeListByTemplate, so
            // the two can be chained: fetch the template by ID, then pass it on.
            return HttpClientHelper.Get<SystemNodeTemplateVM, string>(url, ID);
        }

        /// <summary>
        /// 根据标段ID获取数据集
        /// </summary>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByBidSection(string BidSectionID)
        {
            string url = _serviceAddr + "/api/systemnode/getnodelistbybidsection/";
            // Lists nodes for a section ID string sent alone.
            return HttpClientHelper.Get<List<SystemNodeVM>, string>(url, BidSectionID);
        }

        /// <summary>
        /// 根据标段节点大ID获取数据集
        /// </summary>
        public List<SystemNodeVM> GetNodeListByTemplate(SystemNodeTemplateVM vm)
        {
            string url = _serviceAddr + "/api/systemnode/getnodelistbytemplate/";
            return HttpClientHelper.Get<List<SystemNodeVM>, SystemNodeTemplateVM>(url, vm);
        }

        /// <summary>
        /// 根据标段节点阶段获取数据集
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByLevel(SystemNodeVM vm)
        {
            string url = _serviceAddr + "/api/systemnode/getnodelistbylevel/";
            // GetNodeListByLevel and GetNodeListByIDAndType both send a SystemNodeVM as the query
            // and return a list; only the route tells them apart.
            return HttpClientHelper.Get<List<SystemNodeVM>, SystemNodeVM>(url, vm);
        }

        /// <summary>
        /// 根据标段节点Id和大类型获取数据集
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByIDAndType(SystemNodeVM vm)
        {
            string url = _serviceAddr + "/api/systemnode/getnodelistbyidandtype/";
            return HttpClientHelper.Get<List<SystemNodeVM>, SystemNodeVM>(url, vm);
        }

        /// <summary>
        /// 根据标段节点ID与类型来获取
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public SystemNodeVM GetNodeByBidIDAndType(SystemNodeVM vm)
        {
            string url = _serviceAddr + "/api/systemnode/getnodebybididandtype/";
            // Like the list lookups, but the result is a single SystemNodeVM.
            return HttpClientHelper.Get<SystemNodeVM, SystemNodeVM>(url, vm);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteByStepID(string ID)
        {
            string url = _serviceAddr + "/api/systemnode/deletebystepid/";
            return HttpClientHelper.Get<bool, string>(url, ID);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool MultDeleteByStepID(List<string> lst)
        {
            string url = _serviceAddr + "/api/systemnode/multdeletebystepid/";
            // Batch form of DeleteByStepID: the string list goes as one argument.
            return HttpClientHelper.Get<bool, List<string>>(url, lst);
        }

        /// <summary>
        /// 标段节点完成
        /// </summary>
        /// <param name="sysNode"></param>
        public bool FinishSysNode(SystemNodeVM sysNode)
        {
            string url = _serviceAddr + "/api/systemnode/finishsysnode/";
            // FinishSysNode, OpenSysNode, ReOpenSysNode and EndSysNode all send a SystemNodeVM and
            // return a bool; the route alone picks the state change.
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, sysNode);
        }

        /// <summary>
        /// 标段节点打开
        /// </summary>
        /// <param name="sysNode"></param>
        public bool OpenSysNode(SystemNodeVM sysNode)
        {
            string url = _serviceAddr + "/api/systemnode/opensysnode/";
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, sysNode);
        }

        /// <summary>
        /// 标段节点重新打开
        /// </summary>
        /// <param name="sysNode"></param>
        public bool ReOpenSysNode(SystemNodeVM sysNode)
        {
            string url = _serviceAddr + "/api/systemnode/ReOpenSysNode/";
            // ReOpenSysNode and EndSysNode keep mixed-case routes as written.
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, sysNode);
        }

        /// <summary>
        /// 流程结束
        /// </summary>
        /// <param name="sysNode"></param>
        public bool EndSysNode(SystemNodeVM sysNode)
        {
            string url = _serviceAddr + "/api/systemnode/EndSysNode/";
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, sysNode);
        }

        /// <summary>
        /// 初始化节点信息
        /// </summary>
        /// <param name="dto"></param>
        public bool InitSysNode(SystemNodeDto dto)
        {
            string url = _serviceAddr + "/api/systemnode/initsysnode/";
            // InitSysNode and EvalFailHandle share SystemNodeDto rather than a node view model.
            return HttpClientHelper.Get<bool, SystemNodeDto>(url, dto);
        }

        /// <summary>
        /// 评标失败处理
        /// </summary>
        /// <param name="dto"></param>
        public bool EvalFailHandle(SystemNodeDto dto)
        {
            string url = _serviceAddr + "/api/systemnode/evalfailhandle/";
            return HttpClientHelper.Get<bool, SystemNodeDto>(url, dto);
        }

        /// <summary>
        /// 根据标段ID及节点类型和类别获得模型
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public SystemNodeVM GetNodeByBidIdNodeTypeAndLevel(SystemNodeVM node)
        {
            string url = _serviceAddr + "/api/systemnode/getnodebybididnodetypeandlevel/";
            // Sends the node as the query and returns one SystemNodeVM, like GetNodeByBidIDAndType
            // but by a different route.
            return HttpClientHelper.Get<SystemNodeVM, SystemNodeVM>(url, node);
        }

        /// <summary>
        /// 获取标段节点列表[已完成以及进行中的节点]
        /// </summary>
        /// <param name="vM"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetSystemNodeList(BidSectionVM vM)
        {
            string url = _serviceAddr + "/api/systemnode/getsystemnodelist/";
            // The only lookup here that takes a BidSectionVM; it returns a list of SystemNodeVM.
            return HttpClientHelper.Get<List<SystemNodeVM>, BidSectionVM>(url, vM);
        }

        /// <summary>
        /// 根据标段id设置节点的默认前置状态
        /// </summary>
        /// <param name="bidsectionId"></param>
        /// <returns></returns>
        public bool SetNodeDefaultstate(string bidsectionId)
        {
            string url = _serviceAddr + "/api/systemnode/SetNodeDefaultstate/";
            // Sends only the section ID string; the route name keeps mixed case as written.
            return HttpClientHelper.Get<bool, string>(url, bidsectionId);
        }

        /// <summary>
        /// 重新评标
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool AddBidEvalAgainSystemNodes(SystemNodeVM node)
        {
            string url = _serviceAddr + "/api/systemnode/AddBidEvalAgainSystemNodes/";
            // Sends one SystemNodeVM and returns a bool; the route keeps mixed case as written.
            return HttpClientHelper.Get<bool, SystemNodeVM>(url, node);
        }      
    }
}
