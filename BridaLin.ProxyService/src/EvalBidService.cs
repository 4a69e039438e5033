/*
 * Implements IEvalBidBLL as a client-side proxy that forwards every call to a remote web API at
 * the address held in ServiceConfig.ToolAzureAddr. Each method follows the same path: it appends a
 * fixed route to that base address, passes the route and its one argument to HttpClientHelper.Get,
 * and returns whatever the helper yields. The generic parameters of Get are the expected result
 * type and the argument type. No state is shared between calls beyond the base address captured
 * when the instance is created. Reads and writes alike go through Get, and only the meeting
 * bind-data call adds an extra argument.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;
using System.Data;
using BridaLin.Model;
using BridaLin.Model.Common;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// Besides the base address the class holds no fields, so instances are interchangeable, and
    /// this side enforces no order between calls; any sequencing of the evaluation workflow is up
    /// to the caller and the remote endpoints.
    /// </summary>
    public class EvalBidService : IEvalBidBLL
    {
        /// <summary>
        /// Set once per instance when the object is constructed, so a later change to
        /// ServiceConfig.ToolAzureAddr does not reach existing instances. If it is null, C# string
        /// concatenation treats it as empty, and each api string becomes only the relative route,
        /// for example /api/evalbid/getvm/.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        #region 评标确定数据
        /// <summary>
        /// 根据ID获取EvalConformItemVM
        /// </summary>
        /// <param name="id">ID号</param>
        /// <returns></returns>
        public EvalConformItemVM GetVM(Guid id)
        {
            // Routes end with a slash, and the exact string, including case and the trailing
            // slash, is what the helper receives; editing the route text changes the request
            // target.
            var api = _serviceAddr + @"/api/evalbid/getvm/";
            // The Guid goes to the helper as the request argument, typed by the second generic
            // parameter. The result is returned with no null check here, so callers must cope with
            // whatever the helper produces when nothing matches.
            var result = HttpClientHelper.Get<EvalConformItemVM, Guid>(api, id);
            return result;
        }

        /// <summary>
        /// 获得确定数据法:根据StepID（评标流程ID），得到此id对应的所有确定数据信息
        /// </summary>
        /// <param name="StepID"></param>
        /// <returns></returns>
        public List<EvalConformItemVM> GetList(string StepID)
        {
            var api = _serviceAddr + @"/api/evalbid/getlist/";
            // StepID is forwarded as given, with no trimming or empty check, so a null or empty
            // string reaches the helper unchanged.
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(api, StepID);
            return result;
        }

        /// <summary>
        /// 根据评委人ID,获取数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<EvalConformItemVM> GetListByExpertID(MeetItemDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/getlistbyexpertid/";
            // The whole MeetItemDto is handed over as the argument; which of its fields select the
            // rows is decided by the endpoint, not here.
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, MeetItemDto>(api, dto);
            return result;
        }

        /// <summary>
        /// 获得确定数据:根据ItemID（父节点ID），得到此id对应的所有确定数据信息
        /// </summary>
        /// <param name="ItemID"></param>
        /// <returns></returns>
        public List<EvalConformItemVM> GetChildren(string ItemID)
        {
            var api = _serviceAddr + @"/api/evalbid/getchildren/";
            // Same result type as GetList, but keyed by a parent item id and sent to the
            // getchildren route.
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(api, ItemID);
            return result;
        }

        /// <summary>
        /// 获取项目确定数据
        /// </summary>
        /// <param name="stepId">评标流程</param>
        /// <returns></returns> 
        public List<EvalConformItemVM> GetListByStepID(string stepId)
        {
            // Like GetList, this takes a step id and returns conform items, but it calls a
            // different route, so the two are not interchangeable on this side.
            var api = _serviceAddr + @"/api/evalbid/getlistbystepid/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(api, stepId);
            return result;
        }

        /// <summary>
        /// 批量删除即不通过（修改有效标志为False，不是真删除）
        /// </summary>
        /// <param name="ConformItemList">数据集合：选中需要不通过数据</param>
        /// <returns></returns>
        public bool ListDelete(List<EvalConformItemVM> ConformItemList)
        {
            var api = _serviceAddr + @"/api/evalbid/listdelete/";
            // The selected items are sent whole through the same Get helper used for reads. The
            // bool it returns is passed straight back, and nothing here retries or undoes a
            // partial change.
            var result = HttpClientHelper.Get<bool, List<EvalConformItemVM>>(api, ConformItemList);
            return result;
        }

        /// <summary>
        /// 对已选数据：进行确认操作。
        /// </summary>
        /// <param name="stepId">评标ID</param>
        /// <returns></returns>
        public bool SubmitConformDataById(string stepId)
        {
            var api = _serviceAddr + @"/api/evalbid/submitconformdatabyid/";
            // Only the step id string is sent, not an item list as in ListDelete, so the endpoint
            // alone works out which data the confirmation covers.
            var result = HttpClientHelper.Get<bool, string>(api, stepId);
            return result;
        }

        /// <summary>
        /// 清空确定数据通过stepId
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public bool ClearConformDataByStepId(string stepId)
        {
            var api = _serviceAddr + @"/api/evalbid/clearconformdatabystepid/";
            // Returns the helper's bool unchanged; a false result is not turned into an exception,
            // so callers must check it.
            var result = HttpClientHelper.Get<bool, string>(api, stepId);
            return result;
        }

        public bool UpdateCatalogState(EvalBidDto dto)
        {
            // Sends an EvalBidDto and returns the helper's bool. Which dto fields pick the catalog
            // and the new state is decided by the endpoint.
            var api = _serviceAddr + @"/api/evalbid/updatecatalogstate/";
            var result = HttpClientHelper.Get<bool, EvalBidDto>(api, dto);
            return result;
        }

        /// <summary>
        /// 通过sectionID查询出所有确定数据
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public List<EvalConformItemVM> GetItemListBYSectionId(string bidSectionId)
        {
            var api = _serviceAddr + @"/api/evalbid/getitemlistbysectionid/";
            // The section id string is passed through unchanged, with no validation in this
            // method.
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(api, bidSectionId);
            return result;
        }

        /// <summary>
        /// 批量添加数据
        /// </summary>
        /// <param name="lst"></param>
        public bool BatchImportConformItem(List<EvalConformItemVM> lst)
        {
            var api = _serviceAddr + @"/api/evalbid/batchimportconformitem/";
            // Takes the same element type as ListDelete, so a list built for one can be passed to
            // the other. Nothing here checks the count, so an empty list is still sent.
            var result = HttpClientHelper.Get<bool, List<EvalConformItemVM>>(api, lst);
            return result;
        }

        #endregion 评标确定数据end

        #region 评标过程
        /// <summary>
        /// 与标段相关的所有评标过程列表:通过BidsectionID与评标阶段编号查询出需要的数据组合列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<EvalMethodVM> GetEvalMethodListBysectionId(EvalBidDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/getevalmethodlistbysectionid/";
            // Returns a list of EvalMethodVM, while GetEvalMethod below takes the same dto type
            // and returns a single EvalMethodVM from another route.
            var result = HttpClientHelper.Get<List<EvalMethodVM>, EvalBidDto>(api, dto);
            return result;
        }

        /// <summary>
        /// 根据bidsectionID(标段ID)和StageNum(评标阶段) 得到该评标阶段对应的评标办法
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public EvalMethodVM GetEvalMethod(EvalBidDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/getevalmethod/";
            var result = HttpClientHelper.Get<EvalMethodVM, EvalBidDto>(api, dto);
            return result;
        }

        /// <summary>
        /// 评标完成将状态由--待评标，改成已完成
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool SubmitDataByID(string Id)
        {
            var api = _serviceAddr + @"/api/evalbid/submitdatabyid/";
            // Shares its summary with SubmitPriceMethodById but calls the submitdatabyid route
            // with an id string, so the two are separate endpoints.
            var result = HttpClientHelper.Get<bool, string>(api, Id);
            return result;
        }

        /// <summary>
        /// 得到评标过程：通过评标基本信息ID
        /// </summary>
        /// <param name="EvalProcessID"></param>
        /// <returns></returns>
        public List<EvalNodeStepVM> GetListByProcessID(string EvalProcessID)
        {
            var api = _serviceAddr + @"/api/evalbid/getlistbyprocessid/";
            // The process id string is forwarded as is, and the list of node steps comes back as
            // the helper returns it.
            var result = HttpClientHelper.Get<List<EvalNodeStepVM>, string>(api, EvalProcessID);
            return result;
        }

        /// <summary>
        /// 获取评标过程列表
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public List<EvalNodeStepVM> GetListBySql(string sql)
        {
            var api = _serviceAddr + @"/api/evalbid/getlistbysql/";
            // The text is forwarded as the request argument exactly as received; this method does
            // not inspect, build or alter it.
            var result = HttpClientHelper.Get<List<EvalNodeStepVM>, string>(api, sql);
            return result;
        }

        /// <summary>
        /// 评标完成将状态由--待评标，改成已完成
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public bool SubmitPriceMethodById(string stepId)
        {
            var api = _serviceAddr + @"/api/evalbid/submitpricemethodbyid/";
            // Sends the step id to the submitpricemethodbyid route; apart from the route it is
            // identical in shape to SubmitDataByID.
            var result = HttpClientHelper.Get<bool, string>(api, stepId);
            return result;
        }

        /// <summary>
        /// 获取优先序列列表
        /// </summary>
        /// <param name="EvalMethodID"></param>
        /// <returns></returns>
        public List<EvalPriorityVM> GetListByEMID(string EvalMethodID)
        {
            var api = _serviceAddr + @"/api/evalbid/getlistbyemid/";
            // Keyed by an evaluation method id rather than a step or section id; the priority list
            // is returned unchanged.
            var result = HttpClientHelper.Get<List<EvalPriorityVM>, string>(api, EvalMethodID);
            return result;
        }

        /// <summary>
        /// 通过标段ID获取评标步骤列表
        /// </summary>
        /// <param name="BidID"></param>
        /// <returns></returns>
        public List<EvalStepVM> GetEvalStepListByBidID(string BidID)
        {
            var api = _serviceAddr + @"/api/evalbid/GetEvalStepListByBidID/";
            // This route keeps mixed case, unlike the lowercase routes around it; the string is
            // sent as written.
            var result = HttpClientHelper.Get<List<EvalStepVM>, string>(api, BidID);
            return result;
        }

        /// <summary>
        /// 根据stepID查询出已配置的值
        /// </summary>
        /// <param name="BidItemId"></param>
        /// <returns></returns>
        public EvalProcessVM GetModelByBidItemId(string BidItemId)
        {
            var api = _serviceAddr + @"/api/evalbid/getmodelbybiditemid/";
            // Despite the parameter name, the result type is EvalProcessVM; the id string is
            // passed through untouched.
            var result = HttpClientHelper.Get<EvalProcessVM, string>(api, BidItemId);
            return result;
        }

        /// <summary>
        /// 获取废标结果模板
        /// </summary>
        /// <param name="EMID"></param>
        /// <returns></returns>
        public List<EvalResultConfigVM> GetResultConfigList(string EMID)
        {
            var api = _serviceAddr + @"/api/evalbid/getresultconfiglist/";
            // Takes the method id and returns a list of EvalResultConfigVM from the
            // getresultconfiglist route.
            var result = HttpClientHelper.Get<List<EvalResultConfigVM>, string>(api, EMID);
            return result;
        }
        #endregion

        #region 评标步骤

        /// <summary>
        /// 批量删除步骤：
        /// 1,修改评标办法
        /// 2,决定是否清除该步骤下的优先序列的数据，以及通用结果列表的的数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDeleteStep(List<string> ids)
        {
            var api = _serviceAddr + @"/api/evalbid/multideletestep/";
            // Ids are sent as List<string>, whereas MultiDelete further down takes string[]; the
            // two methods call different routes.
            var result = HttpClientHelper.Get<bool, List<string>>(api, ids);
            return result;
        }

        /// <summary>
        /// 根据ID获取EvalStepVM
        /// </summary>
        /// <param name="id">ID号</param>
        /// <returns></returns>
        public EvalStepVM GetEvalStepVM(Guid id)
        {
            var api = _serviceAddr + @"/api/evalbid/getevalstepvm/";
            // Same shape as GetVM but typed to EvalStepVM and aimed at the getevalstepvm route.
            var result = HttpClientHelper.Get<EvalStepVM, Guid>(api, id);
            return result;
        }

        /// <summary>
        /// 通过评标办法得到评标步骤列表：
        /// 如果需要评标办法数据就加
        /// 格式:评标步骤 - 评标办法:
        /// 投票选择集合列表 - 评标办法:投票法 或者其它结构，可扩展
        /// </summary>
        /// <param name="EvalMethodID">评标办法ID</param>
        /// <returns></returns>
        public List<EvalStepVM> GetEvalStepListByEMID(string EvalMethodID)
        {
            var api = _serviceAddr + @"/api/evalbid/getevalsteplistbyemid/";
            // Any joining of steps with their method data, as the summary describes, is done by
            // the endpoint; here the list is only passed back.
            var result = HttpClientHelper.Get<List<EvalStepVM>, string>(api, EvalMethodID);
            return result;
        }

        /// <summary>
        /// 通过标段ID查询出该标段下的规则配置列表。
        /// 格式:评标步骤 - 评标办法
        /// 如果需要json格式数据
        /// 格式:评标步骤 - 存储json格式的评标办法
        /// </summary>
        /// <param name="sectionId">标段ID</param>
        /// <returns></returns>
        public List<EvalStepVM> GetEvalStepListBysectionId(string sectionId)
        {
            var api = _serviceAddr + @"/api/evalbid/getevalsteplistbysectionid/";
            // Shares its result type with GetEvalStepListByEMID, but the argument here is a
            // section id and the route differs.
            var result = HttpClientHelper.Get<List<EvalStepVM>, string>(api, sectionId);
            return result;
        }



        /// <summary>
        /// 保证标段下的评标阶段同时只有一个在评：
        /// 将EState改为非“待评标状态”
        /// </summary>
        /// <param name="dto"></param>
        public bool ClearUpStep(EvalBidDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/clearupstep/";
            // The one-stage-at-a-time rule in the summary is carried out behind the endpoint; this
            // method makes no check of its own before or after the call.
            var result = HttpClientHelper.Get<bool, EvalBidDto>(api, dto);
            return result;
        }
        /// <summary>
        /// 根据methodID得到当前EvalStep顺序的最大值
        /// 实现：
        /// 1：获取最大值
        /// 2：对结果进行公差计算得到新的需要的顺序号
        /// </summary>
        /// <param name="methodID"></param>
        /// <returns></returns>
        public int GetStepNum(string methodID)
        {
            var api = _serviceAddr + @"/api/evalbid/getstepnum/";
            // The int comes straight from the endpoint. No maximum lookup or step arithmetic
            // happens in this method, so numbering cannot be changed by editing it.
            var result = HttpClientHelper.Get<int, string>(api, methodID);
            return result;
        }
        #endregion

        #region 评标办法
        /// <summary>
        /// 获取评标方法
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public EvalMethodVM GetEvalMethodVM(string stepId)
        {
            var api = _serviceAddr + @"/api/evalbid/getevalmethodvm/";
            // Looks up the method by step id string, unlike GetEvalMethod, which sends an
            // EvalBidDto.
            var result = HttpClientHelper.Get<EvalMethodVM, string>(api, stepId);
            return result;
        }
        #endregion

        #region 评标结果
        /// <summary>
        /// 插入评标结果表://1.验证确定数据表中是否有数据 2.根据标段决定初始化结果表个数和确定数据表应有的数据个数，结果表中的数据会与确定数据表一致
        /// </summary>
        /// <param name="dto">stepid,sectionid</param>
        /// <returns>true表示成功，false表示失败</returns>
        public bool AddBidResult(EvalBidDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/addbidresult/";
            // The validation and initialization steps listed in the summary run behind the
            // endpoint; here the dto is passed on and the bool returned as received.
            var result = HttpClientHelper.Get<bool, EvalBidDto>(api, dto);
            return result;
        }

        /// <summary>
        /// 批量修改评标结果数据
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool UpdateBidResult(List<EvalBidResultVM> lst)
        {
            var api = _serviceAddr + @"/api/evalbid/UpdateBidResult/";
            // Mixed-case route, sent as written, carrying the whole list of results in one call.
            var result = HttpClientHelper.Get<bool, List<EvalBidResultVM>>(api, lst);
            return result;
        }

        /// <summary>
        /// 得到评标结果列表根据BidsectionId和StageNum
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<EvalBidResultVM> GetBidResultListByBidIDAndStageNum(EvalBidDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/getbidresultlistbybididandstagenum/";
            // Bidding section and stage number travel inside the dto, and the endpoint decides how
            // they filter.
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, EvalBidDto>(api, dto);
            return result;
        }

        public bool ClearBidResultByStepId(string stepId)
        {
            // Calls the clearbidresultbystepid route with a step id, while
            // ClearBidResultBySectionId below uses a section id; otherwise the two are the same.
            var api = _serviceAddr + @"/api/evalbid/clearbidresultbystepid/";
            var result = HttpClientHelper.Get<bool, string>(api, stepId);
            return result;
        }

        public bool ClearBidResultBySectionId(string sectionId)
        {
            // Returns the helper's bool for the section-level clear without further handling.
            var api = _serviceAddr + @"/api/evalbid/clearbidresultbysectionid/";
            var result = HttpClientHelper.Get<bool, string>(api, sectionId);
            return result;
        }

        public DataTable GetBidResult(EvalBidDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/getbidresult/";
            // The result is an untyped DataTable rather than view models, so its columns are set
            // by the endpoint and not by any type in this class.
            var result = HttpClientHelper.Get<DataTable, EvalBidDto>(api, dto);
            return result;
        }

        /// <summary>
        /// 根据StepID获得评标结果
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public List<EvalBidResultVM> GetBidResultList(string stepId)
        {
            var api = _serviceAddr + @"/api/evalbid/getbidresultlist/";
            // Returns the results for one step id as a typed list, unlike GetBidResult, which
            // returns a DataTable.
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, string>(api, stepId);
            return result;
        }

        /// <summary>
        /// 更新总价值，注意是id
        /// </summary>
        /// <param name="lstResult"></param>
        public bool UpdateJZJValue(List<EvalBidResultVM> lstResult)
        {
            var api = _serviceAddr + @"/api/evalbid/updatejzjvalue/";
            // Sends the whole result list and returns the helper's bool; nothing here checks which
            // entries carry ids.
            var result = HttpClientHelper.Get<bool, List<EvalBidResultVM>>(api, lstResult);
            return result;
        }

        /// <summary>
        /// 投标人数量的产生:指得是一个标段中投标人数量，读取统计信息结果，获得表中相应列的数据个数
        /// </summary>
        /// <param name="Sectionid"></param>
        /// <returns></returns>
        public List<EvalBidResultVM> GetBidResultListBySectionid(string Sectionid)
        {
            var api = _serviceAddr + @"/api/evalbid/getbidresultlistbysectionid/";
            // Any counting of bidders described in the summary happens remotely or in the caller;
            // this method returns the list as received.
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, string>(api, Sectionid);
            return result;
        }

        /// <summary>
        /// 获取投标人的所有评审阶段评审结果
        /// </summary>
        /// <param name="bidsectionId"></param>
        /// <returns></returns>
        public List<EvalBidResultVM> GetEvalResultList(string bidsectionId)
        {
            var api = _serviceAddr + @"/api/evalbid/GetEvalResultList/";
            // Mixed-case route; the section id string is forwarded unchanged.
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, string>(api, bidsectionId);
            return result;
        }
        #endregion 评标结果


        /// <summary>
        /// 获得价格配置数据
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns></returns>
        public EvalPriceConfigVM GetPriceConfigVM(Guid id)
        {
            var api = _serviceAddr + @"/api/evalbid/getpriceconfigvm/";
            // Keyed by Guid, as GetVM is, and returns the price config view model from the helper.
            var result = HttpClientHelper.Get<EvalPriceConfigVM, Guid>(api, id);
            return result;
        }


        /// <summary>
        /// 通过BiditemID查询出配置数据
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public EvalPriceConfigVM GetPriceConfigVMByStepID(string stepId)
        {
            var api = _serviceAddr + @"/api/evalbid/getpriceconfigvmbystepid/";
            // The value sent is the stepId string, and the route is getpriceconfigvmbystepid.
            var result = HttpClientHelper.Get<EvalPriceConfigVM, string>(api, stepId);
            return result;
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            var api = _serviceAddr + @"/api/evalbid/multidelete/";
            // Takes string[] rather than the List<string> used by MultiDeleteStep; the array is
            // sent whole, even if it is empty.
            var result = HttpClientHelper.Get<bool, string[]>(api, ids);
            return result;
        }

        /// <summary>
        /// 提取评标办法模板
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EvalMethodTemplateVM GetEvalMethodTemplateVM(Guid id)
        {
            var api = _serviceAddr + @"/api/evalbid/getevalmethodtemplatevm/";
            // Fetches a single template by Guid from the getevalmethodtemplatevm route.
            var result = HttpClientHelper.Get<EvalMethodTemplateVM, Guid>(api, id);
            return result;
        }

        public List<EvalMethodTemplateVM> GetEvalMethodTemplateList(string id)
        {
            var api = _serviceAddr + @"/api/evalbid/getevalmethodtemplatelist/";
            // Returns a list of templates for the given id string; what the id refers to is
            // decided by the endpoint.
            var result = HttpClientHelper.Get<List<EvalMethodTemplateVM>, string>(api, id);
            return result;
        }

        public List<EvalMethodTemplateVM> GetEvalMethodTemplateListByUser(UserInfoVM User)
        {
            var api = _serviceAddr + @"/api/evalbid/GetEvalMethodTemplateListByUser/";
            // The whole UserInfoVM is handed to the helper as the argument, and the endpoint
            // decides which of its fields filter the templates.
            var result = HttpClientHelper.Get<List<EvalMethodTemplateVM>, UserInfoVM>(api, User);
            return result;
        }

        /// <summary>
        /// 判断优先序列数据是否存在
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool ExistenceData(EvalPriorityVM vm)
        {
            var api = _serviceAddr + @"/api/evalbid/existencedata/";
            // Sends the priority view model and returns the helper's bool as the existence answer.
            var result = HttpClientHelper.Get<bool, EvalPriorityVM>(api, vm);
            return result;
        }

        /// <summary>
        /// 获取投标人信息的公示结果（有权限）
        /// </summary>
        public MethodResponseVM GetMethodResponseAndAtt(AttachmentDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/getmethodresponseandatt/";
            // The AttachmentDto goes to the getmethodresponseandatt route, and the
            // MethodResponseVM is returned unchanged.
            var result = HttpClientHelper.Get<MethodResponseVM, AttachmentDto>(api, dto);
            return result;
        }

        public MethodResponseVM GetMethodResponseAndAtt2(AttachmentDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/getmethodresponseandatt2/";
            // Same argument and result types as GetMethodResponseAndAtt, differing only in its
            // route, getmethodresponseandatt2.
            var result = HttpClientHelper.Get<MethodResponseVM, AttachmentDto>(api, dto);
            return result;
        }

        public AttachmentVM GetBidderAttFile(AttachmentDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/getbidderattfile/";
            // Returns one AttachmentVM, while GetBidderAttFileList below takes the same dto and
            // returns a list from a mixed-case route.
            var result = HttpClientHelper.Get<AttachmentVM, AttachmentDto>(api, dto);
            return result;
        }

        public List<AttachmentVM> GetBidderAttFileList(AttachmentDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/GetBidderAttFileList/";
            var result = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(api, dto);
            return result;
        }

        /// <summary>
        /// 评委填报数据表-绑定数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BindDataDto GetMeetBindData(EvalBidDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/GetMeetBindData/";
            // This is the only call in the class that passes a third argument, 120, to the helper;
            // every other method uses the two-argument form.
            var result = HttpClientHelper.Get<BindDataDto, EvalBidDto>(api, dto, 120);
            return result;
        }

        /// <summary>
        /// 价格商务技术得分汇总-绑定数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<Technology> GetPriceBindData(EvalBidDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/GetPriceBindData/";
            // Returns List<Technology> instead of the BindDataDto used by the other bind-data
            // methods.
            var result = HttpClientHelper.Get<List<Technology>, EvalBidDto>(api, dto);
            return result;
        }

        /// <summary>
        /// 技术评审结果表-绑定数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BindDataDto GetTechnologyBindData(EvalBidDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/GetTechnologyBindData/";
            // Same types as GetMeetBindData but without the extra argument, so it uses the
            // helper's two-argument form.
            var result = HttpClientHelper.Get<BindDataDto, EvalBidDto>(api, dto);
            return result;
        }

        public List<EvalStepVM> GetEvalStepListByFieldID(StepDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/getevalsteplistbyfieldid/";
            // Takes a StepDto, the only method here that does; the filtering it implies is done by
            // the endpoint.
            var result = HttpClientHelper.Get<List<EvalStepVM>, StepDto>(api, dto);
            return result;
        }

        public bool UpdateStepList(List<EvalStepVM> lstStep)
        {
            var api = _serviceAddr + @"/api/evalbid/UpdateStepList/";
            // Sends the full step list in one call to a mixed-case route and returns the helper's
            // bool.
            var result = HttpClientHelper.Get<bool, List<EvalStepVM>>(api, lstStep);
            return result;
        }

        public List<EvalConformItemVM> GetConformItemVMBySectionID(string bidID)
        {
            var api = _serviceAddr + @"/api/evalbid/GetConformItemVMBySectionID/";
            // The bidID string is passed through as the section key, and the route is kept in
            // mixed case.
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(api, bidID);
            return result;
        }

        /// <summary>
        /// 根据sectionID查询出所有废标状态和报价合理性字段
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public DataTable GetBidResultListByStepID(EvalBidDto dto)
        {
            var api = _serviceAddr + @"/api/evalbid/GetBidResultListByStepID/";
            // The argument is an EvalBidDto, and the result comes back as an untyped DataTable
            // whose columns are set by the endpoint.
            var result = HttpClientHelper.Get<DataTable, EvalBidDto>(api, dto);
            return result;
        }

        /// <summary>
        /// 根据sectionID查询出所有备注字段
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public DataTable GetTechnologyresultRemark(string bidID)
        {
            var api = _serviceAddr + @"/api/evalbid/GetTechnologyresultRemark/";
            // Takes a bare id string and returns a DataTable from the GetTechnologyresultRemark
            // route, unchanged.
            var result = HttpClientHelper.Get<DataTable, string>(api, bidID);
            return result;
        }
    }
}
