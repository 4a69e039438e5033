/*
 * Passes equipment clearing data to an IEquipClearBLL proxy kept in a static field. Before each
 * save, it stamps every item with the bid section, a new GUID and a role type. The tender path
 * saves field definitions first and then results, while the bidder path saves results under a
 * newly generated bidder id. A failed save throws InvalidOperationException, and the read and
 * update methods return the proxy's result unchanged.
 */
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
    public static class EquipClearService
    {
        /// <summary>
        /// The static field is shared by all calls. ExecuteFieldInfoByTender replaces it with a new
        /// proxy, and later calls use that replacement.
        /// </summary>
        static IEquipClearBLL bll = BridaLin.Proxy.Utility.ContractMrg.CreateProxy<IEquipClearBLL>();

        /// <summary>
        /// 全局保存项目保存字段
        /// </summary>
        /// <param name="clearModel"></param>
        public static void ExecuteFieldInfoByTender(ClearGoodsListModel clearModel)
        {
            var feildlist = clearModel.lstClearField;
            var reslist = clearModel.lstClearResult;

            foreach (var item in feildlist)
            {
                // The original items are stamped, since the AddFieldInfo call below receives
                // them, not mapped copies.
                item.BidSectionID = clearModel.ProjectModel.BidSectionID;
                item.ID = Guid.NewGuid().ToString();
            }
            foreach (var equipModel in reslist)
            {
                equipModel.BidSectionID = clearModel.ProjectModel.BidSectionID;
                equipModel.ID = Guid.NewGuid().ToString();
                // Tender results get the Tender role, and the bidder path below uses the Bidder
                // role.
                equipModel.RoleType = (int)ECClearRole.Tender;
            }

            bool result = bll.AddFieldInfo(feildlist);
            if (!result)
                throw new InvalidOperationException("Saving field info failed.");

            ECBidderResultDto dto = new ECBidderResultDto();
            // Tender results are saved under the all-zero GUID string as BidderID, which keeps
            // them apart from bidder saves, where each gets a new GUID.
            dto.BidderID = Guid.Empty.ToString();
            dto.lstFieldResult = reslist;
            bll = BridaLin.Proxy.Utility.ContractMrg.CreateProxy<IEquipClearBLL>();
            // The first save was checked above; the result of this save is checked below.
            result = bll.AddFieldResultInfo(dto);
            if (!result)
                throw new InvalidOperationException("Saving field result info failed.");
        }

        /// <summary>
        /// 供应商上传保存结果信息
        /// </summary>
        /// <param name="projectInfo"></param>
        /// <param name="fieldResults"></param>
        public static void ExecuteFieldInfoByBidder(ProjectModel projectInfo, List<ECFieldResultModel> fieldResults)
        {
            ECBidderResultDto dto = new ECBidderResultDto();
            // A new GUID is made on every call, so two uploads with the same BidderName still get
            // different BidderIDs.
            dto.BidderID = Guid.NewGuid().ToString();
            dto.BidderName = projectInfo.BidderName;
            dto.BidSectionID = projectInfo.BidSectionID;
            foreach (var equipModel in fieldResults)
            {
                equipModel.BidSectionID = projectInfo.BidSectionID;
                equipModel.ID = Guid.NewGuid().ToString();
                equipModel.RoleType = (int)ECClearRole.Bidder;
                equipModel.BidderName = projectInfo.BidderName;
                equipModel.BidderID = dto.BidderID;
            }
            dto.lstFieldResult = fieldResults;

            // A false result is raised to the caller as an exception.
            bool result = bll.AddFieldResultInfo(dto);
            if (!result)
                throw new InvalidOperationException("Saving field result info failed.");
        }

        public static ECBidderCompareDto GetEquipClearDataSource(ECClearStepModel model)
        {
            return bll.GetEquipClearDataSource(model);
        }

        public static bool UpdateFieldInfo(ECFieldInfoModel model)
        {
            // RoleType is set to 0 whatever the caller passed, before the show status is updated.
            model.RoleType = 0;
            return bll.UpdateFieldShowStatus(model);
        }

    }
}
