/*
 * Client side of ISignatureRecordBLL: each signature-record operation becomes one
 * HttpClientHelper.Get call to an endpoint under /api/SignatureRecord/ with a single argument, and
 * its result is returned unchanged. Besides insert, update, delete and lookups, it carries the
 * signing steps StartSignature, FinishSignature and CreateSignatureRecord plus a bulk UpdateList.
 * This class keeps no state between these calls, so it neither tracks nor enforces their order.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class SignatureRecordService : ISignatureRecordBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// ④新增
        /// </summary>
        /// <param name="model">SignatureRecordVM</param>
        public bool Insert(SignatureRecordVM model)
        {
            // Path segments keep the mixed casing written here, for example SignatureRecord/insert
            // next to SignatureRecord/Update.
            string url = _serviceAddr + "/api/SignatureRecord/insert/";
            bool ret = HttpClientHelper.Get<bool, SignatureRecordVM>(url, model);
            return ret;
        }

        /// <summary>
        /// ④更新
        /// </summary>
        /// <param name="model">SignatureRecordVM</param>
        public bool Update(SignatureRecordVM model)
        {
            string url = _serviceAddr + "/api/SignatureRecord/Update/";
            bool ret = HttpClientHelper.Get<bool, SignatureRecordVM>(url, model);
            return ret;
        }

        /// <summary>
        /// ④删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>是否成功</returns>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/SignatureRecord/Delete/";
            bool ret = HttpClientHelper.Get<bool, Guid>(url, id);
            return ret;
        }

        /// <summary>
        /// ④获取
        /// </summary>
        /// <param name="dto">查询条件</param>
        public SignatureRecordVM GetModel(SignatureRecordDto dto)
        {
            // Looks up one record by a SignatureRecordDto query rather than by id, so whatever the
            // DTO carries decides the match.
            string url = _serviceAddr + "/api/SignatureRecord/GetModel/";
            SignatureRecordVM ret = HttpClientHelper.Get<SignatureRecordVM, SignatureRecordDto>(url, dto);
            return ret;
        }


        /// <summary>
        /// 获取电子签章记录列表
        /// </summary>
        /// <param name="bidID">投标文件ID</param>
        public List<SignatureRecordVM> GetList(string bidID)
        {
            // The bid ID is sent as a raw string without checking, so an empty value is forwarded
            // as is.
            string url = _serviceAddr + "/api/SignatureRecord/GetList/";
            List<SignatureRecordVM> ret = HttpClientHelper.Get<List<SignatureRecordVM>, string>(url, bidID);
            return ret;
        }

        /// <summary>
        /// 开始签章
        /// </summary>
        /// <returns>DTO</returns>
        public SignatureRecordDto StartSignature(SignatureRecordDto dto)
        {
            // Unlike the other signing calls, this one yields a SignatureRecordDto from the helper
            // rather than a flag, and it is returned without a null check.
            string url = _serviceAddr + "/api/SignatureRecord/StartSignature/";
            SignatureRecordDto ret = HttpClientHelper.Get<SignatureRecordDto, SignatureRecordDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 开始签章完成（容器发送签章成功）
        /// </summary>
        public bool FinishSignature(SignatureRecordDto dto)
        {
            string url = _serviceAddr + "/api/SignatureRecord/FinishSignature/";
            bool ret = HttpClientHelper.Get<bool, SignatureRecordDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 创建电子章记录
        /// </summary>
        public bool CreateSignatureRecord(SignatureRecordDto dto)
        {
            string url = _serviceAddr + "/api/SignatureRecord/CreateSignatureRecord/";
            bool ret = HttpClientHelper.Get<bool, SignatureRecordDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 批量进行状态更新
        /// </summary>
        /// <param name="lstRecord">签章记录</param>
        /// <returns>返回结果</returns>
        public bool UpdateList(List<SignatureRecordVM> lstRecord)
        {
            string url = _serviceAddr + "/api/SignatureRecord/UpdateList/";
            // Sends the whole list in one request and returns a single flag for all of it, so a
            // false result does not show which records failed.
            bool ret = HttpClientHelper.Get<bool, List<SignatureRecordVM>>(url, lstRecord);
            return ret;
        }
    }
}
