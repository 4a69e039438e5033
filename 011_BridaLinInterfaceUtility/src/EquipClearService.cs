using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using BridaLin.Common.Utility.BaseModel;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.ViewModel;
using BridaLin.Interface.Utility;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// Static helpers that stamp IDs and role types onto equipment clearing rows before handing
    /// them to the business layer.
    /// </summary>
    public static class EquipClearService
    {
        /// <summary>
        /// One proxy shared by every caller; ExecuteFieldInfoByTender replaces it partway through,
        /// so later calls use the replacement.
        /// </summary>
        static IEquipClearBLL bll = BridaLin.Proxy.Utility.ContractMrg.CreateProxy<IEquipClearBLL>();

        /// <summary>
        /// 全局保存项目保存字段
        /// </summary>
        /// <param name="clearModel"></param>
        public static void ExecuteFieldInfoByTender(ClearGoodsListModel clearModel)
        {
            // Both lists are dereferenced without a null check, so an empty list is fine but a
            // null one throws.
            var feildlist = clearModel.lstClearField;
            var reslist = clearModel.lstClearResult;

            foreach (var item in feildlist)
            {
                // The mapped copy is stamped and then discarded; the AddFieldInfo call below
                // receives the original items, not these copies.
                var equipModel = ModelToVMHelpers.ToModel<ECFieldInfoModel, ECFieldInfoModel>(item);
                equipModel.BidSectionID = clearModel.ProjectModel.BidSectionID;
                equipModel.ID = Guid.NewGuid().ToString();
            }
            foreach (var equipModel in reslist)
            {
                equipModel.BidSectionID = clearModel.ProjectModel.BidSectionID;
                equipModel.ID = Guid.NewGuid().ToString();
                // Role type 1 marks tender-side results, 2 marks bidder uploads, and
                // UpdateFieldInfo writes 0.
                equipModel.RoleType = 1;
            }

            bool result = bll.AddFieldInfo(feildlist);

            ECBidderResultDto dto = new ECBidderResultDto();
            // Tender-side results are saved under an empty-GUID bidder, which keeps them apart
            // from real bidders, who get fresh GUIDs.
            dto.BidderID = Guid.Empty.ToString();
            dto.lstFieldResult = reslist;
            bll = BridaLin.Proxy.Utility.ContractMrg.CreateProxy<IEquipClearBLL>();
            // The result of the first save is overwritten here, so a failed field save is not
            // reported.
            result = bll.AddFieldResultInfo(dto);
        }

        /// <summary>
        /// 供应商上传保存结果信息
        /// </summary>
        /// <param name="projectInfo"></param>
        /// <param name="clearModel"></param>
        public static void ExecuteFieldInfoByBidder(ProjectModel projectInfo, List<ECFieldResultModel> clearModel)
        {
            ECBidderResultDto dto = new ECBidderResultDto();
            // Each upload gets a new bidder ID, so the same bidder uploading twice is stored as
            // two bidders.
            dto.BidderID = Guid.NewGuid().ToString();
            dto.BidderName = projectInfo.BidderName;
            dto.BidSectionID = projectInfo.BidSectionID;
            foreach (var equipModel in clearModel)
            {
                equipModel.BidSectionID = projectInfo.BidSectionID;
                equipModel.ID = Guid.NewGuid().ToString();
                equipModel.RoleType = 2;
                equipModel.BidderName = projectInfo.BidderName;
                equipModel.BidderID = dto.BidderID;
            }
            dto.lstFieldResult = clearModel;

            // The boolean result is ignored and the method returns nothing to its caller.
            bool result = bll.AddFieldResultInfo(dto);
        }

        public static ECBidderCompareDto GetEquipClearDataSource(ECClearStepModel model)
        {
            return bll.GetEquipClearDataSource(model);
        }

        public static bool UpdateFieldInfo(ECFieldInfoModel model)
        {
            model.RoleType = 0;
            return bll.UpdateFieldShowStatus(model);
        }

    }
}
