/*
 * Covers shared lookups and side tasks on a remote API. These include binding data, area and
 * company lookups, error logging, generic model calls, summary-data sync, and fee and order
 * records. Every method appends a fixed route to the shared base address, passes that URL and one
 * argument to HttpClientHelper.Get, and returns the result unchanged. The generic calls return
 * object, so their callers must cast the result themselves. No state is shared apart from the base
 * address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    public class CommonService : ICommonBLL
    {
        /// <summary>
        /// Evaluated when each instance is created, so every instance reads
        /// ServiceConfig.ToolAzureAddr at its own construction time.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public DataTable GetBindingData(CommonDto dto)
        {
            var url = _serviceAddr + "/api/common/getbindingdata/";
            var res = HttpClientHelper.Get<DataTable, CommonDto>(url, dto);
            return res;
        }

        public List<ComboBoxData> GetCmbBindingData(CommonDto dto)
        {
            var url = _serviceAddr + "/api/common/getcmbbindingdata/";
            var res = HttpClientHelper.Get<List<ComboBoxData>, CommonDto>(url, dto);
            return res;
        }

        public string GetServerDate(CommonDto dto)
        {
            var url = _serviceAddr + "/api/common/getserverdate/";
            var res = HttpClientHelper.Get<String, string>(url, "");
            return res;
        }

        public string GetIpAddr()
        {
            // This route uses capital letters and has no trailing slash, unlike most routes here,
            // and it is joined exactly as written.
            var url = _serviceAddr + "/api/Common/GetIpAddr";
            // With no input to forward, an empty string is sent as the argument, and string serves
            // as both type arguments.
            var res = HttpClientHelper.Get<String, string>(url, "");
            return res;
        }

        public string LogError(ExceptionLogDto dto)
        {
            var url = _serviceAddr + "/api/common/LogError/";
            // The exception details travel inside ExceptionLogDto, and the result is a string, not
            // the bool returned by the insert calls.
            var res = HttpClientHelper.Get<String, ExceptionLogDto>(url, dto);
            return res;
        }

        public object GetModelByApi(ModelByApiDto content)
        {
            var url = _serviceAddr + "/api/common/getmodelbyapi/";
            // The result type is object, so whatever the helper yields comes back without a typed
            // view model, and the caller must cast or convert it.
            var res = HttpClientHelper.Get<object, ModelByApiDto>(url, content);
            return res;
        }

        public object GetModelByApiNoToken(ModelByApiDto content)
        {
            var url = _serviceAddr + "/api/common/getmodelbyapinotoken/";
            // Same shape as GetModelByApi; in this code only the route tells the two apart.
            var res = HttpClientHelper.Get<object, ModelByApiDto>(url, content);
            return res;
        }

        public object PostModelListByApiNoToken(ModelByApiDto content)
        {
            var url = _serviceAddr + "/api/common/postmodellistbyapinotoken/";
            var res = HttpClientHelper.Get<object, ModelByApiDto>(url, content);
            return res;
        }

        public SumDataDto GetSumData(string bidID)
        {
            // The SumDataDto returned here is the type CopySumDataToAPI accepts, so a caller can
            // read the summary and pass the same object on.
            var url = _serviceAddr + "/api/common/GetSumData/";
            var res = HttpClientHelper.Get<SumDataDto, string>(url, bidID);
            return res;
        }

        /// <summary>
        /// 把录标汇总数据同步到接口
        /// </summary>
        public bool CopySumDataToAPI(SumDataDto dto)
        {
            var url = _serviceAddr + "/api/common/CopySumDataToAPI/";
            var res = HttpClientHelper.Get<bool, SumDataDto>(url, dto);
            return res;
        }

        public List<AreaModel> GetAreaList(AreaModel model)
        {
            var url = _serviceAddr + "/api/common/GetAreaList/";
            // AreaModel is both the argument and the element type of the returned list.
            var res = HttpClientHelper.Get<List<AreaModel>, AreaModel>(url, model);
            return res;
        }

        /// <summary>
        /// 跳转内网api
        /// </summary>
        public object JumpIntranetApi(CommonDto dto)
        {
            var url = _serviceAddr + "/api/common/JumpIntranetApi/";
            var res = HttpClientHelper.Get<object, CommonDto>(url, dto);
            return res;
        }

        /// <summary>
        /// A工具箱
        /// 公用，获取当前投标单位详细信息
        /// </summary> 
        public BidSubInfoDto GetBidderCompanyInfoByBidderId(string bidderId)
        {
            var url = _serviceAddr + "/api/common/GetBidderCompanyInfoByBidderId/";
            // A bare id string is the only input, and the typed result comes straight from the
            // helper.
            var res = HttpClientHelper.Get<BidSubInfoDto, string>(url, bidderId);
            return res;
        }

        /// <summary>
        /// 获取本部门以及下级部门的负责人
        /// </summary>
        public List<SJUsersModel> GetDeptManageUsersByUserId(DeptManagerDto dto)
        {
            var url = _serviceAddr + "/api/common/GetDeptManageUsersByUserId/";
            var res = HttpClientHelper.Get<List<SJUsersModel>, DeptManagerDto>(url, dto);
            return res;
        }

        /// <summary>
        /// a工具箱-根据企业Id，获取代理机构参数 
        /// </summary>
        public AgencyConfigModel GetAgencyConfigByCompanyID(string companyId)
        {
            var url = _serviceAddr + "/api/common/GetAgencyConfigByCompanyID/";
            var res = HttpClientHelper.Get<AgencyConfigModel, string>(url, companyId);
            return res;
        }
        /// <summary>
        ///  a工具箱 -根据企业Id，获取企业信息
        /// </summary> 
        public BiddingSubInfoModel GetCompanyInfoByCompanyID(string companyId)
        {
            var url = _serviceAddr + "/api/common/GetCompanyInfoByCompanyID/";
            var res = HttpClientHelper.Get<BiddingSubInfoModel, string>(url, companyId);
            return res;
        }

        /// <summary>
        /// 获取该投标单位工具箱免费数量
        /// </summary>
        public ToolsServiceFeeDto GetFreeServiceFeeCount(string bidderID)
        {
            var url = _serviceAddr + "/api/common/GetFreeServiceFeeCount/";
            // The ToolsServiceFeeDto returned here is the type InsertToVipFreeRecord takes, so one
            // call's result can feed the next.
            var res = HttpClientHelper.Get<ToolsServiceFeeDto, string>(url, bidderID);
            return res;
        }

        /// <summary>
        /// 消化（工具箱vip）会员免费次数
        /// </summary>
        public bool InsertToVipFreeRecord(ToolsServiceFeeDto dto)
        {
            var url = _serviceAddr + "/api/common/InsertToVipFreeRecord/";
            var res = HttpClientHelper.Get<bool, ToolsServiceFeeDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 非（工具箱vip）会员支付后插入平台订单记录
        /// </summary>
        public bool InsertServiceIndent(PlatformFeeModel model)
        {
            // The bool from the helper is passed straight back as the result of the order insert.
            var url = _serviceAddr + "/api/common/InsertServiceIndent/";
            var res = HttpClientHelper.Get<bool, PlatformFeeModel>(url, model);
            return res;
        }
        
    }
}
