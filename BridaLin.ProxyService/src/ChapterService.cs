/*
 * Scoring chapter records are created, changed, deleted and queried through a remote API. Each
 * method appends a fixed route under /api/Chapter/ to the base address read once per instance,
 * then returns what HttpClientHelper.Get gives back for that URL and argument.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;

using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class ChapterService : IChapterBLL
    {
        /// <summary>
        /// The base is read from ServiceConfig.ToolAzureAddr when the instance is created. Every
        /// route below starts with "/" and is appended to it.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// 新增评分章节的字符
        /// </summary>
        /// <param name="viewModel">评分章节的字符ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool Insert(ChapterVM viewModel)
        {
            // The routes in this class keep their mixed case, for example "insert" beside
            // "Update". They are concatenated verbatim.
            var url = _serviceAddr + "/api/Chapter/insert/";

            return HttpClientHelper.Get<bool, ChapterVM>(url, viewModel);
        }

        /// <summary>
        /// 编辑评分章节的字符
        /// </summary>
        /// <param name="viewModel">评分章节的字符ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool Update(ChapterVM viewModel)
        {
            var url = _serviceAddr + "/api/Chapter/Update/";

            return HttpClientHelper.Get<bool, ChapterVM>(url, viewModel);
        }

        /// <summary>
        /// 删除评分章节的字符
        /// </summary>
        /// <param name="id">评分章节的字符ID</param>
        /// <returns>成功true，失败false</returns>
        public bool Delete(Guid id)
        {
            var url = _serviceAddr + "/api/Chapter/Delete/";

            // Delete takes a single Guid, and MultiDelete below takes a string array sent whole in
            // one call.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多条删除评分章节的字符
        /// </summary>
        /// <param name="ids">评分章节的字符ID</param>
        /// <returns>成功true，失败false</returns>
        public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/Chapter/MultiDelete/";

            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 获取评分章节的字符ViewModel
        /// </summary>
        /// <param name="id">评分章节的字符ID</param>
        /// <returns>评分章节的字符ViewModel对象</returns>
        public ChapterVM GetVM(Guid id)
        {
            var url = _serviceAddr + "/api/Chapter/GetVM/";

            return HttpClientHelper.Get<ChapterVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询评分章节的字符
        /// </summary>
        /// <param name="vm">查询统一入口</param>
        /// <returns>评分章节的字符ViewModel列表</returns>
        public IEnumerable<ChapterVM> PageList(ChapterVM vm)
        {
            var url = _serviceAddr + "/api/Chapter/PageList/";

            // Any filter and paging values ride inside the view model, because it is the only
            // argument.
            return HttpClientHelper.Get<IEnumerable<ChapterVM>, ChapterVM>(url, vm);
        }


        /// <summary>
        ///  保存评分要素--章节设置
        /// </summary>
        /// <param name="dto">评分要素参数</param>
        /// <returns></returns>
        public bool SaveChapterList(ChapterDto dto)
        {
            var url = _serviceAddr + "/api/Chapter/SaveChapterList/";

            // The whole ChapterDto is sent in one call, and the single bool covers the entire
            // chapter set it carries.
            return HttpClientHelper.Get<bool, ChapterDto>(url, dto);
        }
    }
}
