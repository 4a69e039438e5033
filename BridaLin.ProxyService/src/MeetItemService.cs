/*
 * Implements IMeetItemBLL as a thin client over the /api/meetitem routes of the service at
 * ServiceConfig.ToolAzureAddr. Each method appends its fixed route to the base address captured at
 * construction, passes its one argument to HttpClientHelper.Get typed by result and argument, and
 * returns the value unchanged. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class MeetItemService : IMeetItemBLL
    {
        /// <summary>
        /// Read once when the instance is created; if the configured value is null, concatenation
        /// yields only the relative route.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 全部通过
        /// </summary>
        /// <param name="dto"></param>
        public bool AllPass(MeetItemDto dto)
        {
            var api = _serviceAddr + @"/api/meetitem/allpass/";
            var result = HttpClientHelper.Get<bool, MeetItemDto>(api, dto);
            return result;
        }

        public bool AllDelete(MeetItemDto dto)
        {
            // Takes the same MeetItemDto as AllPass but calls the alldelete route; both return the
            // helper's bool unchanged.
            var api = _serviceAddr + @"/api/meetitem/alldelete/";
            var result = HttpClientHelper.Get<bool, MeetItemDto>(api, dto);
            return result;
        }

        /// <summary>
        /// 根据ID获取MeetItemResultVM
        /// </summary>
        /// <param name="id">ID号</param>
        /// <returns></returns>
        public MeetItemResultVM GetVM(Guid id)
        {
            var api = _serviceAddr + @"/api/meetitem/getvm/";
            // The Guid is forwarded as the argument, and no null check is made on the result.
            var result = HttpClientHelper.Get<MeetItemResultVM, Guid>(api, id);
            return result;
        }
        /// <summary>
        /// 获取MeetItemResultVM，不存在时返回默认值
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public MeetItemResultVM GetVMOrDefault(MeetItemDto dto)
        {
            var api = _serviceAddr + @"/api/meetitem/getvmordefault/";
            // Any default value comes from the endpoint or the helper; this method adds no
            // fallback of its own.
            var result = HttpClientHelper.Get<MeetItemResultVM, MeetItemDto>(api, dto);
            return result;
        }

        /// <summary>
        ///根据评委人ID，配置ID获取信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<MeetItemResultVM> GetListByExperter(MeetItemDto dto)
        {
            var api = _serviceAddr + @"/api/meetitem/getlistbyexperter/";
            // The dto carries both expert and configuration ids; which ones the endpoint uses is
            // not decided here.
            var result = HttpClientHelper.Get<List<MeetItemResultVM>, MeetItemDto>(api, dto);
            return result;
        }

        /// <summary>
        ///根据配置ID获取信息
        /// </summary>
        /// <param name="stepID"></param>
        /// <returns></returns>
        public List<MeetItemResultVM> GetList(string stepID)
        {
            var api = _serviceAddr + @"/api/meetitem/getlist/";
            // Keyed by a step id string, while GetListBySectionid below uses a section id; both
            // return the same list type.
            var result = HttpClientHelper.Get<List<MeetItemResultVM>, string>(api, stepID);
            return result;
        }

        /// <summary>
        /// 通过标段ID获取数据
        /// </summary>
        /// <param name="Sectionid"></param>
        /// <returns></returns>
        public List<MeetItemResultVM> GetListBySectionid(string Sectionid)
        {
            var api = _serviceAddr + @"/api/meetitem/getlistbysectionid/";
            var result = HttpClientHelper.Get<List<MeetItemResultVM>, string>(api, Sectionid);
            return result;
        }

        /// <summary>
        /// 生成废标数据
        /// </summary>
        /// <param name="dto">EvalID,BidSectionID</param>
        /// <returns></returns>
        public bool InsertLoseMeetItemResult(MeetItemDto dto)
        {
            var api = _serviceAddr + @"/api/meetitem/InsertLoseMeetItemResult/";
            // Mixed-case route, sent as written; the dto's EvalID and BidSectionID fields travel
            // inside the argument.
            var result = HttpClientHelper.Get<bool, MeetItemDto>(api, dto);
            return result;
        }
    }
}
