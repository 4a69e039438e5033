/*
 * Saves tender data through a remote service: each method of TenderSynchronousService joins a
 * route under /api/tendersynchronous/ to the ServiceConfig address and returns the result of
 * HttpClientHelper.Get for that URL and its argument. The four save methods all send a
 * TenderSynchronousDto and differ only in route.
 */
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;
using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    public class TenderSynchronousService : ITenderSynchronousBLL
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 保存项目信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SaveProject(TenderSynchronousDto dto)
        {
            string url = _serviceAddr + "/api/tendersynchronous/saveproject/";
            // The same DTO type serves SaveBidder, SaveDeposit and SaveExperter, so the route
            // alone tells the calls apart.
            return HttpClientHelper.Get<bool, TenderSynchronousDto>(url, dto);
        }

        /// <summary>
        /// 保存投标人信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SaveBidder(TenderSynchronousDto dto)
        {
            string url = _serviceAddr + "/api/tendersynchronous/savebidder/";
            return HttpClientHelper.Get<bool, TenderSynchronousDto>(url, dto);
        }

        /// <summary>
        /// 保存保证金信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SaveDeposit(TenderSynchronousDto dto)
        {
            string url = _serviceAddr + "/api/tendersynchronous/savedeposit/";
            return HttpClientHelper.Get<bool, TenderSynchronousDto>(url, dto);
        }

        /// <summary>
        /// 查询保证金信息
        /// </summary>
        /// <returns></returns>
        public List<DepositModel> GetDeposit(string BidSectionID)
        {
            string url = _serviceAddr + "/api/tendersynchronous/getdeposit/";
            // The only read here: the section ID string goes alone and a list of DepositModel
            // comes back.
            return HttpClientHelper.Get<List<DepositModel>, string>(url, BidSectionID);
        }

        /// <summary>
        /// 保存专家信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SaveExperter(TenderSynchronousDto dto)
        {
            string url = _serviceAddr + "/api/tendersynchronous/SaveExperter/";
            // This route keeps mixed case (SaveExperter) as written; editing it changes the URL
            // text sent.
            return HttpClientHelper.Get<bool, TenderSynchronousDto>(url, dto);
        }
    }
}
