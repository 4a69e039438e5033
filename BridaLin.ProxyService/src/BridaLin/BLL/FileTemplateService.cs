/*
 * Relays file-template requests to routes under /api/FileTemplate/ on the configured base address.
 * Each method wraps its request DTO or id into a call to HttpClientHelper.Get and returns the
 * reply, mostly as a FileTemplateResultDto of some payload type. The regions only group the
 * methods. Nothing in the code enforces an order between the read and create calls.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 文件模板(说明类)
    /// </summary>
    public class FileTemplateService : IFileTemplateBLL
    {
        /// <summary>
        /// Read from ServiceConfig.ToolAzureAddr at construction, so every call on one instance
        /// uses the same base.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        #region Read

        /// <summary>
        /// 文件模板清单（说明类）
        /// </summary>
        /// <returns></returns>
        public FileTemplateResultDto<TemplateListDto> list(SearchListReqDto dto)
        {
            string url = _serviceAddr + "/api/FileTemplate/list/";
            // The generic wrapper's type argument fixes what the reply is deserialized into, here
            // TemplateListDto.
            var res = HttpClientHelper.Get<FileTemplateResultDto<TemplateListDto>, SearchListReqDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 常用模板（说明类）详情
        /// </summary>
        /// <param name="dto">详情编号</param>
        /// <returns></returns>
        public FileTemplateResultDto<FileTemplateDetailDto> detail(SearchDetailReqDto dto)
        {
            string url = _serviceAddr + "/api/FileTemplate/detail/";
            var res = HttpClientHelper.Get<FileTemplateResultDto<FileTemplateDetailDto>, SearchDetailReqDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 获取模板变量（说明类）
        /// </summary>
        /// <param name="dto">详情编号</param>
        /// <returns></returns>
        public FileTemplateResultDto<List<VariableDto>> variable(SearchDetailReqDto dto)
        {
            string url = _serviceAddr + "/api/FileTemplate/variable/";
            // Uses the same request DTO type as detail, but the reply's payload is a list of
            // variables.
            var res = HttpClientHelper.Get<FileTemplateResultDto<List<VariableDto>>, SearchDetailReqDto>(url, dto);
            return res;
        }
        #endregion

        #region Create

        /// <summary>
        /// 收藏文件需求模板（说明类）
        /// </summary>
        /// <returns></returns>
        public FileTemplateResultDto<object> favorite(FileTemplateReqDto dto)
        {
            string url = _serviceAddr + "/api/FileTemplate/favorite/";
            // Passes 120 and false as extra helper arguments. The other calls in this class omit
            // them.
            var res = HttpClientHelper.Get<FileTemplateResultDto<object>, FileTemplateReqDto>(url, dto, 120, false);
            return res;
        }


        /// <summary>
        /// 根据标段ID，获取工具箱模板详情
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public ToolTemplateDto GetToolTemplateInfo(string bidSectionId)
        {
            string url = _serviceAddr + "/api/FileTemplate/GetToolTemplateInfo/";
            // A plain section-id string is sent, and the reply is a ToolTemplateDto with no result
            // wrapper.
            var res = HttpClientHelper.Get<ToolTemplateDto, string>(url, bidSectionId);
            return res;
        }

        /// <summary>
        /// 多个用户用户根据模板插入的记录清空
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public FileTemplateResultDto<TemplateResultDoc> DelEvalMethodDocx(DelEvalMethodListDto dto)
        {
            // The route is written in lower camel case, and that literal is what reaches the
            // service, whatever the method is named.
            string url = _serviceAddr + "/api/FileTemplate/delEvalMethodDocx/";
            var res = HttpClientHelper.Get<FileTemplateResultDto<TemplateResultDoc>, DelEvalMethodListDto>(url, dto);
            return res;
        }
        #endregion


    }
}
