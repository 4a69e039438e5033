using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IBidOpenSetDAL
    /// </summary>
    public interface IBidOpenSetDAL
    {
        OpenListTemplateModel GetOpenTemplateVM(OpenListTemplateVM vm);
        List<OpenListTemplateVM> GetList(int type, string EnterpriseID);
        bool AddOpenResult(List<OpenListResultExport> lst,string sectionId,int StageNum=0);
        bool InsertTemplate(string bidID, string tempBidID,int stageNum,int tempStageNum,int isDelete);
        bool InsertOpenResult(OpenListResultExport openResult);
        bool BatchIntertOpenListResult(List<OpenListResultVM> lst);
        bool DeleteOpenListResult(List<AttachmentDto> lstDto);
        OpenListModel GetModelByBidID(string BidSectionID,int StageNum=0);
        bool SubmitDataBySectionId(string sectionId);
        bool DeleteOpenSetTemplate(string id);
        bool UpdateOpenSetTemplate(OpenSetTemplateVM vm);
        bool InsertOpenSetTemplate(OpenSetTemplateVM openSetTemplateVM);
        OpenSetTemplateVM GetVMByName(string templateName,string EnterpriseID);
        List<OpenSetTemplateVM> GetOpenSetTemplateList(UserInfoVM user);
        List<OpenListFieldVM> GetListOpenListField(string listID);
        InsertLocalDto GetAPIOpenData(string bidSectionid);
        bool InsertAPIOpenDataToLocal(InsertLocalDto dto);
    }
}
