using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidOpenSet 业务接口（实现：BidOpenSetBLL, BidOpenSetService）
    /// </summary>
    public interface IBidOpenSetBLL
    {
        OpenListTemplateVM GetOpenTemplateVM(OpenListTemplateVM vm);
        List<OpenListTemplateVM> GetList(BidOpenSetDto dto);
        bool AddOpenResult(BidOpenSetDto dto);
        bool InsertOpenResult(OpenListResultExport openResult);
        OpenListVM GetModelByBidID(BidOpenSetDto dto);
        bool SubmitDataBySectionId(string sectionId);
        List<OpenListFieldVM> GetListOpenListField(string listID);
        bool DeleteOpenSetTemplate(string id);
        bool UpdateOpenSetTemplate(OpenSetTemplateVM vm);
        bool InsertOpenSetTemplate(OpenSetTemplateVM openSetTemplateVM);
        OpenSetTemplateVM GetVMByName(BidOpenSetTemplateDto dto);
        List<OpenSetTemplateVM> GetOpenSetTemplateList(UserInfoVM user);
        bool InsertTemplate(BidOpenSetDto dto);
        bool DeleteOpenListResult(List<AttachmentDto> lstDto);
        bool BatchIntertOpenListResult(List<OpenListResultVM> lst);
        InsertLocalDto GetAPIOpenData(string bidSectionid);
        bool InsertAPIOpenDataToLocal(InsertLocalDto dto);
    }
}
