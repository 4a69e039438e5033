/*
 * Business layer for bid-opening setup, covering opening templates, template fields, opening
 * results and opening-setting templates, with each call delegating to one IBidOpenSetDAL chosen by
 * constructor. Reads that return persistence models are converted to view models with
 * ModelToVMHelpers and give null when the DAL finds nothing. The two list readers fill display
 * fields in place: an enum value becomes the description from its EnumDescriptionAttribute, and a
 * flag of 1 becomes 是 while any other non-null value becomes 否. Methods taking BidOpenSetDto or
 * BidOpenSetTemplateDto pass on only the fields each DAL call needs.
 */
using System;
using BridaLin.DAL;
using BridaLin.DB.Common.Utility;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
namespace BridaLin.BLL
{
    /// <summary>
    /// 开标设置业务逻辑类,
    /// </summary>
    public class BidOpenSetBLL : IBidOpenSetBLL
    {
        /// <summary>
        /// Set once by a constructor and used by every method.
        /// </summary>
        private readonly IBidOpenSetDAL dal;
        public BidOpenSetBLL(IBidOpenSetDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// Without an injected DAL, the concrete BidOpenSetDAL is created directly.
        /// </summary>
        public BidOpenSetBLL()
        {
            dal = new BidOpenSetDAL();
        }
        #region 开标模板
        /// <summary>
        /// 根据项目类型（勘察、设计、施工、监理、代理等）加载开标内容
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public OpenListTemplateVM GetOpenTemplateVM(OpenListTemplateVM vm)
        {
            OpenListTemplateVM template = null;
            OpenListTemplateModel model = dal.GetOpenTemplateVM(vm);
            // When the DAL finds no template, the method returns null rather than an empty view
            // model.
            if (model != null)
                template = ModelToVMHelpers.ToModel<OpenListTemplateModel, OpenListTemplateVM>(model);
            return template;

        }
        /// <summary>
        /// 开标列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<ViewModel.OpenListTemplateVM> GetList(BidOpenSetDto dto)
        {
            // Only projecttype and enterpriseid from the dto filter the templates.
            var list = dal.GetList(dto.projecttype, dto.enterpriseid);

            foreach (OpenListTemplateVM item in list)
            {
                if (item.ProjectType != null)
                {
                    // Enum.Parse accepts the numeric text, so for example a stored 2 resolves to
                    // the ProjectType member whose value is 2.
                    object pojecttypeObj = System.Enum.Parse(typeof(ProjectType), item.ProjectType.Value.ToString());
                    // A stored value must match a defined ProjectType member whose first custom
                    // attribute is EnumDescriptionAttribute; that description becomes the display
                    // name.
                    item.ProjectTypeName = ((EnumDescriptionAttribute)pojecttypeObj.GetType().GetField(pojecttypeObj.ToString()).GetCustomAttributes(false)[0]).Description;
                }

                if (item.IsBidderField != null)
                {
                    // Only 1 maps to 是; 0 or any other number gives 否, and a null flag leaves
                    // IsBidder untouched.
                    item.IsBidder = item.IsBidderField == 1 ? "是" : "否";
                }

            }

            return list;

        }
        #endregion 开标模板

        #region 打分列表

        /// <summary>
        /// 添加开标结果列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool AddOpenResult(BidOpenSetDto dto)
        {

            // Passes the export rows, section ID and stage number from the dto, so results are
            // stored per section and stage.
            return dal.AddOpenResult(dto.lsopenlistresultexport, dto.bidsectionid, dto.stagenum);
        }

        /// <summary>
        /// 添加开标结果列表
        /// </summary>
        /// <param name="openResult"></param>
        /// <returns></returns>
        public bool InsertOpenResult(OpenListResultExport openResult)
        {
            return dal.InsertOpenResult(openResult);
        }
        /// <summary>
        /// 批量插入开标记录
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool BatchIntertOpenListResult(System.Collections.Generic.List<OpenListResultVM> lst)
        {
            return dal.BatchIntertOpenListResult(lst);
        }
        /// <summary>
        /// 根据标段信息获取开标列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public OpenListVM GetModelByBidID(BidOpenSetDto dto)
        {
            OpenListVM openList = new OpenListVM();
            OpenListModel model = dal.GetModelByBidID(dto.bidsectionid, dto.stagenum);
            // A missing row yields null, so callers must check the result before use.
            if (model != null)
                openList = ModelToVMHelpers.ToModel<OpenListModel, OpenListVM>(model);
            else
                openList = null;
            return openList;
        }
        /// <summary>
        /// 开标并更改状态
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool SubmitDataBySectionId(string sectionId)
        {
            // The section ID string is forwarded unchanged.
            return dal.SubmitDataBySectionId(sectionId);
        }
        #endregion 打分列表

        #region 开标列表内容项
        /// <summary>
        /// 获取开标内容项集合
        /// </summary>
        /// <param name="listID"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<ViewModel.OpenListFieldVM> GetListOpenListField(string listID)
        {

            // Fields belong to the template identified by listID; the DAL's list is decorated in
            // place and returned.
            var list = dal.GetListOpenListField(listID);
            foreach (OpenListFieldVM item in list)
            {
                if (item.FieldType != null)
                {
                    object fieldTypeObj = System.Enum.Parse(typeof(FieldType), item.FieldType.Value.ToString());
                    // Same precondition as the template list: the value must be a defined
                    // FieldType member whose first custom attribute carries the description.
                    item.FieldTypeName = ((EnumDescriptionAttribute)fieldTypeObj.GetType().GetField(fieldTypeObj.ToString()).GetCustomAttributes(false)[0]).Description;
                }

                if (item.IsBiderField != null)
                {
                    // The field here is spelled IsBiderField; 1 gives 是, any other non-null value
                    // gives 否.
                    item.IsBidder = item.IsBiderField == 1 ? "是" : "否";
                }
            }

            return list;

        }
        #endregion 开标列表内容项

        #region 开标设置模板

        /// <summary>
        /// 删除开标设置模板
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteOpenSetTemplate(string id)
        {
            return dal.DeleteOpenSetTemplate(id);
        }

        /// <summary>
        /// 修改开标设置模板
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool UpdateOpenSetTemplate(OpenSetTemplateVM vm)
        {
            return dal.UpdateOpenSetTemplate(vm);
        }

        /// <summary>
        /// 插入开标设置模板
        /// </summary>
        /// <param name="openSetTemplateVM"></param>
        /// <returns></returns>
        public bool InsertOpenSetTemplate(OpenSetTemplateVM openSetTemplateVM)
        {
            return dal.InsertOpenSetTemplate(openSetTemplateVM);
        }



        /// <summary>
        /// 根据名称查找开标模板
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public OpenSetTemplateVM GetVMByName(BidOpenSetTemplateDto dto)
        {
            // The template is found by TemplateName within the dto's EnterpriseID.
            return dal.GetVMByName(dto.TemplateName, dto.EnterpriseID);
        }

        /// <summary>
        /// 获取开标设置模板
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<ViewModel.OpenSetTemplateVM> GetOpenSetTemplateList(UserInfoVM user)
        {

            // The user view model is passed whole, so the DAL decides which templates that user
            // sees.
            return dal.GetOpenSetTemplateList(user);
        }

        /// <summary>
        /// 根据外部模板插入开标模板
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertTemplate(BidOpenSetDto dto)
        {
            // Copies from the template section and stage into the target section and stage;
            // isDelete is forwarded to the DAL as given.
            return dal.InsertTemplate(dto.bidsectionid, dto.templateBidID, dto.stagenum, dto.templatestagenum, dto.isDelete);
        }
        #endregion 开标设置模板

        #region 开标结果
        /// <summary>
        /// 删除开标列表结果
        /// </summary>
        /// <param name="lstDto"></param>
        /// <returns></returns>
        public bool DeleteOpenListResult(System.Collections.Generic.List<AttachmentDto> lstDto)
        {

            // The attachment DTO list is forwarded whole.
            return dal.DeleteOpenListResult(lstDto);
        }

        #endregion 开标结果

        #region 开标时读取api的Data数据插入本地
        /// <summary>
        /// 开标开始后获取api上最新数据
        /// </summary>
        /// <param name="bidSectionid"></param>
        /// <returns></returns>
        public InsertLocalDto GetAPIOpenData(string bidSectionid)
        {
            // Fetches the opening data for the section; InsertAPIOpenDataToLocal takes the
            // returned dto to store it locally.
            return dal.GetAPIOpenData(bidSectionid);
        }
        /// <summary>
        /// 插入data数据到本地
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertAPIOpenDataToLocal(InsertLocalDto dto)
        {
            return dal.InsertAPIOpenDataToLocal(dto);
        }
        #endregion
    }

}
