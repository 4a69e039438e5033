/*
 * Proxies CA certificate renewal operations to routes under /api/CaRenewal/, plus one
 * system-config lookup. All of them go through a second configured base address. Each method
 * concatenates its route, hands the payload to HttpClientHelper.Get, and returns the typed reply,
 * most often a bool. Nothing is held between calls except that address.
 */
using BridaLin.ServiceLib.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// CA证书续签（模板类）
    /// </summary>
    public class CaRenewalService : ICaRenewalBLL
    {
        /// <summary>
        /// Uses ServiceConfig.ToolAzureOtherAddr, not the ToolAzureAddr the other proxies use, so
        /// every call here goes to that other base. It is captured once at construction.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureOtherAddr;

        /// <summary>
        /// 依据编号查询进行中有效续签信息
        /// </summary>
        /// <returns></returns>
        public CaRenewalModel GetCaRenewalNoSuccess(string cano)
        {
            string url = _serviceAddr + "/api/CaRenewal/GetCaRenewalNoSuccess/";
            // The certificate number string is the only input sent.
            var res = HttpClientHelper.Get<CaRenewalModel, string>(url, cano);
            return res;
        }

        /// <summary>
        /// 保存续签写入结果
        /// </summary>
        /// <returns></returns>
        public bool SaveCaRenewalInfo(CaRenewalModel dto)
        {
            string url = _serviceAddr + "/api/CaRenewal/SaveCaRenewalInfo/";
            var res = HttpClientHelper.Get<bool, CaRenewalModel>(url, dto);
            return res;
        }

        /// <summary>
        /// 是否有正在进行中的续签
        /// </summary>
        /// <returns></returns>
        public bool IsHaveInHandCARenewal(string cano,int type)
        {
            string url = _serviceAddr + "/api/CaRenewal/IsHaveInHandCARenewal";
            // Builds a fresh model with only cano and type set. Every other property keeps its
            // default, and that model is what the service receives.
            var res = HttpClientHelper.Get<bool, CaRenewalModel>(url, new CaRenewalModel { cano = cano,type = type});
            return res;
        }

        /// <summary>
        /// 更新CA续签的状态
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool UpdateCaWriteState(CaWriteStateDto dto)
        {
            string url = _serviceAddr + "/api/CaRenewal/UpdateCaWriteState/";
            // The second type argument is object, so the helper sees the payload statically as
            // object, not CaWriteStateDto. The same holds for the three calls below.
            var res = HttpClientHelper.Get<bool, object>(url, dto);
            return res;
        }

        /// <summary>
        /// 更新AHCA续签的状态
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool UpdateAhcaWriteState(CaWriteStateDto dto)
        {
            string url = _serviceAddr + "/api/CaRenewal/UpdateAhcaWriteState/";
            var res = HttpClientHelper.Get<bool, object>(url, dto);
            return res;
        }

        /// <summary>
        /// 查询CA续签的状态
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool GetOrderState(CaWriteStateDto dto)
        {
            // Although it is named as a state query, the reply is reduced to a bool, with no state
            // value.
            string url = _serviceAddr + "/api/CaRenewal/GetOrderState/";
            var res = HttpClientHelper.Get<bool, object>(url, dto);
            return res;
        }

        /// <summary>
        /// 通过订单编号查询CA续签的状态
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool GetOrderStateByNo(CaWriteStateDto dto)
        {
            string url = _serviceAddr + "/api/CaRenewal/GetOrderStateByNo/";
            // Same DTO and bool reply as GetOrderState. Only the route differs.
            var res = HttpClientHelper.Get<bool, object>(url, dto);
            return res;
        }




       

        #region 公用的

        /// <summary>
        /// Reaches the systemconfig route, not a CaRenewal one, yet still on the other base
        /// address, with the setting name as a bare string payload.
        /// </summary>
        public SystemConfigVM GetConfigByNameForOther(string name)
        {
            string url = _serviceAddr + "/api/systemconfig/GetVMByName/";
            var res = HttpClientHelper.Get<SystemConfigVM, string>(url, name);
            return res;
        }

        #endregion

    }
}
