/*
 * Shared business helpers of two kinds. Some calls go straight to a data-access object for binding
 * data, server time, section data and areas. The rest build URLs and call remote HTTP services
 * through HttpClientHelper. Base addresses for these calls mostly come from settings looked up by
 * name, with a new SystemConfigBLL created on each call. Failure handling differs per method: some
 * return an error message, null or false from a catch, while others let exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.DAL.Common;
using BridaLin.ServiceLib.Utility;
using BridaLin.Log.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    public class CommonBLL : ICommonBLL
    {
        private readonly ICommonDAL dal;

        public CommonBLL(ICommonDAL _dal)
        {
            this.dal = _dal;
        }
        public CommonBLL()
        {
            this.dal = new CommonDAL();
        }
        /// <summary>
        /// 获取绑定数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public DataTable GetBindingData(CommonDto dto)
        {
            // Forwards the table name, value member, display member and condition from the DTO to
            // the data layer.
            return dal.GetBindingData(dto.tablename, dto.valuemember, dto.displaymember, dto.condition);
        }
        /// <summary>
        /// 获取下拉框绑定数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<ComboBoxData> GetCmbBindingData(CommonDto dto)
        {
            return dal.GetCmbBindingData(dto.tablename, dto.valuemember, dto.displaymember, dto.condition);
        }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        public string GetServerDate(CommonDto dto)
        {
            return dal.GetServerDate();
        }

        /// <summary>
        /// 获取远程IP
        /// </summary>
        /// <returns></returns>
        public string GetIpAddr()
        {
            string apiUrl = ServiceConfig.ToolAzureAddr;
            // An empty or whitespace-only configured address falls back to a fixed default base
            // address.
            if (String.IsNullOrWhiteSpace(apiUrl))
            {
                apiUrl = "https://ebidding.example:8000/ApiServiceForMainUrl";
            }
            // The remote path is appended to the base address, so the base must not end with '/'
            // if a single slash is wanted.
            string url = string.Format("{0}/api/Common/GetIpAddr", apiUrl);
            return HttpClientHelper.GetString<string>(url, "", 20);

        }

        /// <summary>
        /// 投标工具异常接口
        /// </summary>
        /// <returns></returns>
        public string LogError(ExceptionLogDto strDto)
        {
            try
            {

                SystemConfigBLL bll = new SystemConfigBLL();
                // The log endpoint is the Parameter of the setting with this name; without the
                // setting, a fixed message string is returned and no request is made.
                SystemConfigVM model = bll.GetVMByName("异常日志地址");
                if (model == null) return "异常地址没找到";
                return HttpClientHelper.GetString<ExceptionLogDto>(model.Parameter, strDto, 20);
            }
            catch (Exception ex)
            {
                // Errors are logged, and their message is returned as the result string.
                LogHelper.WriteException(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// 根据api获取模型
        /// </summary>
        /// <returns></returns>
        public object GetModelByApi(ModelByApiDto content)
        {
            try
            {
                string url = content.Url;
                // Sends content.ModelReq to the caller-given URL; any exception is logged and
                // turns into a null result.
                object result = HttpClientHelper.Get<object, object>(url, content.ModelReq);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据api获取模型(无token)
        /// </summary>
        /// <returns></returns>
        public object GetModelByApiNoToken(ModelByApiDto content)
        {
            try
            {
                string url = content.Url;
                // Works like GetModelByApi but goes through HttpClientHelper.GetModel, with the
                // same logging and null on failure.
                object result = HttpClientHelper.GetModel<object, object>(url, content.ModelReq);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据api获取模型列表(无token)
        /// </summary>
        /// <returns></returns>
        public object PostModelListByApiNoToken(ModelByApiDto content)
        {
            try
            {
                string url = content.Url;
                return HttpClientHelper.HttpGetList(url);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取标段数据
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public SumDataDto GetSumData(string bidID)
        {
            return dal.GetSumData(bidID);
        }

        /// <summary>
        /// 复制标段数据到API
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool CopySumDataToAPI(SumDataDto dto)
        {
            return dal.CopySumDataToAPI(dto);
        }

        /// <summary>
        /// 获取区域
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<AreaModel> GetAreaList(AreaModel model)
        {
            return dal.GetAreaList(model);
        }

        /// <summary>
        /// 通过传入URL来访问内网服务
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public object JumpIntranetApi(CommonDto dto)
        {
            try
            {
                // Forwards the caller-supplied URL with the dto.dto payload; failures are logged
                // and give null.
                object result = HttpClientHelper.Get<object, object>(dto.url, dto.dto);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据版本id获取投标公司基本信息
        /// </summary>
        /// <returns></returns>
        public BidSubInfoDto GetBidderCompanyInfoByBidderId(string bidderId)
        {
            SystemConfigBLL bll = new SystemConfigBLL();
            SystemConfigVM model = bll.GetVMByName("GetBidderCompanyInfoAddr");
            // Returns null without any request when the GetBidderCompanyInfoAddr setting is
            // missing; the setting's Parameter is the base address.
            if (model == null) return null;
            string url = string.Format("{0}/{1}", model.Parameter, "api/AccountMan/getbidsub");
            BidSubInfoDto result = HttpClientHelper.Get<BidSubInfoDto, string>(url, bidderId);
            return result;
        }


        /// <summary>
        /// 根据userid获取投标公司部门用户信息
        /// </summary>
        /// <returns></returns>
        public List<SJUsersModel> GetDeptManageUsersByUserId(DeptManagerDto dto)
        {
            SystemConfigBLL bll = new SystemConfigBLL();
            SystemConfigVM model = bll.GetVMByName("DataBusUrl");
            if (model == null) return null;
            // The company id goes into the query string, while the department id is passed as the
            // request argument.
            string url = string.Format("{0}/user/GetDeptManageUsersByUserId?companyId={1}", model.Parameter, dto.CompanyId);
            List<SJUsersModel> result = HttpClientHelper.Get<List<SJUsersModel>, string>(url, dto.DeptId);
            return result;
        }

        /// <summary>
        /// 代理机构获取api配置信息(通用)
        /// </summary>
        /// <returns></returns>
        public AgencyConfigModel GetAgencyConfigByCompanyID(string companyId)
        {
            AgencyConfigModel result = null;
            SystemConfigBLL bll = new SystemConfigBLL();
            SystemConfigVM model = bll.GetVMByName("DataBusUrl");
            string url = string.Empty;
            if (model != null)
            {
                // Trim('/') strips slashes from both ends of the base, so joining it with a path
                // that starts with '/' gives exactly one slash; a base ending in '/' still yields
                // base/company/GetAgencyConfigDetail.
                url = string.Concat(model.Parameter.Trim('/'), "/company/GetAgencyConfigDetail");
                result = HttpClientHelper.Get<AgencyConfigModel, string>(url, companyId);
            }
            return result;
        }

        /// <summary>
        /// 代理机构详细信息
        /// </summary>
        /// <param name="companyId">社会经济组织十八位编码</param>
        /// <returns>根据组织十八位编码获取详细信息</returns>
        public BiddingSubInfoModel GetCompanyInfoByCompanyID(string companyId)
        {
            BiddingSubInfoModel result = null;
            SystemConfigBLL bll = new SystemConfigBLL();
            SystemConfigVM model = bll.GetVMByName("DataBusUrl");
            string url = string.Empty;
            // With no DataBusUrl setting, no request is made and null is returned.
            if (model != null)
            {
                url = string.Concat(model.Parameter.Trim('/'), "/Mscene/GetDetailCompanyInfo");
                result = HttpClientHelper.Get<BiddingSubInfoModel, string>(url, companyId);
            }
            return result;
        }
        /// <summary>
        /// 获取免费服务费次数
        /// </summary>
        /// <param name="bidderID"></param>
        public ToolsServiceFeeDto GetFreeServiceFeeCount(string bidderID)
        {
            try
            {
                SystemConfigBLL bll = new SystemConfigBLL();
                SystemConfigVM model = bll.GetVMByName("TenderFeeURL");
                // A missing TenderFeeURL setting or a failed call both end in the catch, which
                // returns null without logging.
                string url_root = model.Parameter;
                string url = string.Format("{0}/{1}", url_root, "api/BidderRegiste/GetFreeServiceFeeCount");
                ToolsServiceFeeDto result = HttpClientHelper.GetModel<ToolsServiceFeeDto, string>(url, bidderID);
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 写入免费记录表
        /// </summary>
        public bool InsertToVipFreeRecord(ToolsServiceFeeDto dto)
        {
            try
            {
                SystemConfigBLL bll = new SystemConfigBLL();
                SystemConfigVM model = bll.GetVMByName("TenderFeeURL");
                string url_root = model.Parameter;
                string url = string.Format("{0}/{1}", url_root,
                    "api/BidderRegiste/InsertToVipFreeRecord");
                // Any exception gives false, so false covers both a failed call and a false reply
                // from the service.
                bool result = HttpClientHelper.GetModel<bool, ToolsServiceFeeDto>(url, dto);
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 插入API服务订单
        /// </summary>
        public bool InsertServiceIndent(PlatformFeeModel model)
        {
            try
            {
                SystemConfigBLL bll = new SystemConfigBLL();
                // This order call reads the TenderURL setting, not TenderFeeURL; any exception
                // again yields false.
                SystemConfigVM vm = bll.GetVMByName("TenderURL");
                string url_root = vm.Parameter;
                string url = string.Format("{0}/{1}", url_root, "api/BidRegistRecord/InsertServiceIndent");
                bool result = HttpClientHelper.GetModel<bool, PlatformFeeModel>(url, model);
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
