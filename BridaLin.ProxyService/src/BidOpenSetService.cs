/*
 * Serves bid-opening templates, fields and results through a remote API rather than local logic.
 * Every method joins the shared base address with a fixed route and passes that URL and its single
 * argument to HttpClientHelper.Get. It returns the helper's result as is: the first type argument
 * matches the method's return type and the second matches the argument's type. The class holds no
 * state beyond the base address, so this code sets no order in which its methods must be called.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class BidOpenSetService : IBidOpenSetBLL
    {
        /// <summary>
        /// Copied from ServiceConfig.ToolAzureAddr when the object is created. The routes below
        /// start with a slash and the strings are joined as they stand, so a base address ending in
        /// a slash would give a doubled slash before api.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public OpenListTemplateVM GetOpenTemplateVM(OpenListTemplateVM vm)
        {
            // Route segments are lower case up to here but mixed case further down, and each is
            // sent exactly as written.
            var url = _serviceAddr + "/api/bidopenset/getopentemplatevm/";
            var res = HttpClientHelper.Get<OpenListTemplateVM, OpenListTemplateVM>(url, vm);
            return res;
        }

        public List<OpenListTemplateVM> GetList(BidOpenSetDto dto)
        {
            var url = _serviceAddr + "/api/bidopenset/getlist/";
            var res = HttpClientHelper.Get<List<OpenListTemplateVM>, BidOpenSetDto>(url, dto);
            return res;
        }

        public bool AddOpenResult(BidOpenSetDto dto)
        {
            var url = _serviceAddr + "/api/bidopenset/addopenresult/";
            var res = HttpClientHelper.Get<bool, BidOpenSetDto>(url, dto);
            return res;
        }

        public bool InsertOpenResult(OpenListResultExport openResult)
        {
            var url = _serviceAddr + "/api/bidopenset/insertopenresult/";
            var res = HttpClientHelper.Get<bool, OpenListResultExport>(url, openResult);
            return res;
        }

        public OpenListVM GetModelByBidID(BidOpenSetDto dto)
        {
            var url = _serviceAddr + "/api/bidopenset/getmodelbybidid/";
            var res = HttpClientHelper.Get<OpenListVM, BidOpenSetDto>(url, dto);
            return res;
        }

        public bool SubmitDataBySectionId(string sectionId)
        {
            var url = _serviceAddr + "/api/bidopenset/submitdatabysectionid/";
            // A bare string goes to the helper the same way the view models do, with string as the
            // second type argument.
            var res = HttpClientHelper.Get<bool, string>(url, sectionId);
            return res;
        }

        public List<OpenListFieldVM> GetListOpenListField(string listID)
        {
            var url = _serviceAddr + "/api/bidopenset/getlistopenlistfield/";
            var res = HttpClientHelper.Get<List<OpenListFieldVM>, string>(url, listID);
            return res;
        }

        public bool DeleteOpenSetTemplate(string id)
        {
            var url = _serviceAddr + "/api/bidopenset/DeleteOpenSetTemplate/";
            var res = HttpClientHelper.Get<bool, string>(url, id);
            return res;
        }

        public bool UpdateOpenSetTemplate(OpenSetTemplateVM vm)
        {
            var url = _serviceAddr + "/api/bidopenset/UpdateOpenSetTemplate/";
            var res = HttpClientHelper.Get<bool, OpenSetTemplateVM>(url, vm);
            return res;
        }

        public bool InsertOpenSetTemplate(OpenSetTemplateVM openSetTemplateVM)
        {
            var url = _serviceAddr + "/api/bidopenset/InsertOpenSetTemplate/";
            var res = HttpClientHelper.Get<bool, OpenSetTemplateVM>(url, openSetTemplateVM);
            return res;
        }

        public OpenSetTemplateVM GetVMByName(BidOpenSetTemplateDto dto)
        {
            var url = _serviceAddr + "/api/bidopenset/GetVMByName/";
            var res = HttpClientHelper.Get<OpenSetTemplateVM, BidOpenSetTemplateDto>(url, dto);
            return res;
        }

        public List<OpenSetTemplateVM> GetOpenSetTemplateList(UserInfoVM user)
        {
            var url = _serviceAddr + "/api/bidopenset/GetOpenSetTemplateList/";
            var res = HttpClientHelper.Get<List<OpenSetTemplateVM>, UserInfoVM>(url, user);
            return res;
        }

        public bool InsertTemplate(BidOpenSetDto dto)
        {
            var url = _serviceAddr + "/api/bidopenset/InsertTemplate/";
            var res = HttpClientHelper.Get<bool, BidOpenSetDto>(url, dto);
            return res;
        }

        public bool DeleteOpenListResult(List<AttachmentDto> lstDto)
        {
            var url = _serviceAddr + "/api/bidopenset/DeleteOpenListResult/";
            // The whole list is handed over in one call, so the single bool returned covers the
            // batch as a whole, not each item.
            var res = HttpClientHelper.Get<bool, List<AttachmentDto>>(url, lstDto);
            return res;
        }

        public bool BatchIntertOpenListResult(List<OpenListResultVM> lst)
        {
            var url = _serviceAddr + "/api/bidopenset/BatchIntertOpenListResult/";
            var res = HttpClientHelper.Get<bool, List<OpenListResultVM>>(url, lst);
            return res;
        }

        /// <summary>
        /// Both this method and InsertAPIOpenDataToLocal use InsertLocalDto, so the object returned
        /// here has the type that method accepts.
        /// </summary>
        public InsertLocalDto GetAPIOpenData(string bidSectionid)
        {
            var url = _serviceAddr + "/api/bidopenset/GetAPIOpenData/";
            var res = HttpClientHelper.Get<InsertLocalDto, string>(url, bidSectionid);
            return res;
        }

        public bool InsertAPIOpenDataToLocal(InsertLocalDto dto)
        {
            var url = _serviceAddr + "/api/bidopenset/InsertAPIOpenDataToLocal/";
            var res = HttpClientHelper.Get<bool, InsertLocalDto>(url, dto);
            return res;
        }
    }
}
