/*
 * Calls a remote template service over HTTP. Its base address comes from the "TemplateApi" system
 * setting, and the "TenderURL" setting is used for the tool-template lookup. Each call reads the
 * setting again, adds a fixed endpoint path and sends the request DTO through HttpClientHelper.
 * The typed result object is returned without further checks. A missing setting gives null rather
 * than an exception, and only GetToolTemplateInfo also turns call failures into null.
 */
using System;
using BridaLin.DAL;
using BridaLin.ServiceLib.Utility;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System.Collections.Generic;

namespace BridaLin.BLL
{
    public class FileTemplateBLL : IFileTemplateBLL
    {
        /// <summary>
        /// 模版列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public FileTemplateResultDto<TemplateListDto> list(SearchListReqDto dto)
        {
            // The setting is read on every call and never cached, so a changed base address takes
            // effect on the next request.
            SystemConfigBLL sybll = new SystemConfigBLL();
            var apiConfig = sybll.GetVMByName("TemplateApi");
            // When the setting is absent the method returns null without any HTTP request, so
            // callers must handle a null result.
            if (apiConfig == null)
            {
                return null;
            }
            // Parameter is used as a prefix, so it must end with a path separator for the
            // concatenated address to be right.
            string url = apiConfig.Parameter + "template/api/list";
            // Exceptions from HttpClientHelper are not caught here and reach the caller.
            FileTemplateResultDto<TemplateListDto> result = HttpClientHelper.Get<FileTemplateResultDto<TemplateListDto>, SearchListReqDto>(url, dto, dto.appKey, 10);
            return result;
        }

        public FileTemplateResultDto<FileTemplateDetailDto> detail(SearchDetailReqDto dto)
        {
            SystemConfigBLL sybll = new SystemConfigBLL();
            var apiConfig = sybll.GetVMByName("TemplateApi");
            if (apiConfig == null)
            {
                return null;
            }
            string url = apiConfig.Parameter + "template/api/detail";
            FileTemplateResultDto<FileTemplateDetailDto> result = HttpClientHelper.Get<FileTemplateResultDto<FileTemplateDetailDto>, SearchDetailReqDto>(url, dto, dto.appKey, 10);
            return result;
        }

        public FileTemplateResultDto<List<VariableDto>> variable(SearchDetailReqDto dto)
        {
            SystemConfigBLL sybll = new SystemConfigBLL();
            var apiConfig = sybll.GetVMByName("TemplateApi");
            if (apiConfig == null)
            {
                return null;
            }
            string url = apiConfig.Parameter + "template/api/variable";
            FileTemplateResultDto<List<VariableDto>> result = HttpClientHelper.Get<FileTemplateResultDto< List<VariableDto>>, SearchDetailReqDto>(url, dto, dto.appKey, 10);
            return result;
        }

        public FileTemplateResultDto<Object> favorite(FileTemplateReqDto dto)
        {
            SystemConfigBLL sybll = new SystemConfigBLL();
            var apiConfig = sybll.GetVMByName("TemplateApi");
            if (apiConfig == null)
            {
                return null;
            }
            string url = apiConfig.Parameter + "template/api/favorite";
            // Passes 120 as the last argument, where the list, detail and variable calls pass 10.
            FileTemplateResultDto<Object> result = HttpClientHelper.Get<FileTemplateResultDto<Object>, FileTemplateReqDto>(url, dto, dto.appKey, 120);
            return result;
        }

        /// <summary>
        /// 从工具写入投标文件模板生成dto
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public ToolTemplateDto GetToolTemplateInfo(string bidSectionId)
        {
            // Unlike the other methods, this one catches every exception, including a missing
            // TenderURL setting, and returns null for all of them.
            try
            {
                SystemConfigBLL systembll = new SystemConfigBLL();
                SystemConfigVM SystemV = systembll.GetVMByName("TenderURL");
                // Unlike the TemplateApi methods there is no null check here, so a missing setting
                // throws and the catch below turns it into null.
                string tenderUrl = SystemV.Parameter;
                string webaddress = tenderUrl + "GetToolTemplateInfo";
                // The bid section id is the whole request; the helper's GetModel maps the response
                // to ToolTemplateDto.
                var result = HttpClientHelper.GetModel<ToolTemplateDto, string>(webaddress, bidSectionId);
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 因为清场，删除后台文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public FileTemplateResultDto<TemplateResultDoc> DelEvalMethodDocx(DelEvalMethodListDto dto)
        {
            SystemConfigBLL sybll = new SystemConfigBLL();
            var apiConfig = sybll.GetVMByName("TemplateApi");
            if (apiConfig == null)
            {
                return null;
            }
            string url = apiConfig.Parameter + "template/api/evalMethod/del";
            // Uses the same pattern as favorite, with 120 as the last argument and no catch, so
            // failures reach the caller.
            FileTemplateResultDto<TemplateResultDoc> result = HttpClientHelper.Get<FileTemplateResultDto<TemplateResultDoc>, DelEvalMethodListDto>(url, dto, dto.appKey, 120);
            return result;
        }

    }
}
