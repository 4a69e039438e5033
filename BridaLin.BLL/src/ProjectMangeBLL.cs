/*
 * Business layer for projects, bid sections, bidders and opening-list results. Most methods pass
 * their arguments straight to the IProjectManageDAL held in dal, pulling fields out of a DTO first
 * where one is given. Two methods add logic of their own. BatchUpdateBidderRecord renumbers
 * bidders before saving them. GetOpenResultListExport builds a blank result grid when the store
 * holds none. The dal is set once in a constructor and shared by every method.
 */
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.IBLL;
using System.Linq;
using BridaLin.DAL;

namespace BridaLin.BLL
{
    /// <summary>
    /// 项目管理业务处理
    /// </summary>
    public class ProjectMangeBLL: IProjectMangeBLL
    {
        /// <summary>
        /// Assigned only in the constructors, so every call in this class uses the same data layer
        /// instance.
        /// </summary>
        private readonly IProjectManageDAL dal;
        /// <summary>
        /// Uses the supplied data layer as is; there is no null check, so a null here only fails
        /// later, as a NullReferenceException on the first method call.
        /// </summary>
        public ProjectMangeBLL(IProjectManageDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// The parameterless form binds the class to the concrete ProjectManageDAL.
        /// </summary>
        public ProjectMangeBLL()
        {
            dal = new ProjectManageDAL();
        }
        /// <summary>
        /// 获得项目列表（ProjectList.aspx）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ProjectVM> GetProjectList(ProjectVM vm)
        {
            return dal.GetProjectList(vm);
        }

        /// <summary>
        /// 添加项目
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool AddProject(ProjectVM vm)
        {
            return dal.AddProject(vm);
        }

        /// <summary>
        /// 获得项目里的标段列表
        /// </summary>
        /// <param name="projectID"></param>
        /// <returns></returns>
        public List<BidSectionVM> GetList(string projectID)
        {
            return dal.GetList(projectID);
        }
        /// <summary>
        /// 获得标段列表数据
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidSectionVM> GetSectionList(ProjectVM vm)
        {
            return dal.GetSectionList(vm);
        }

        /// <summary>
        /// 导入标段列表数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool BatchInsertion(List<BidSectionVM> list)
        {
            return dal.BatchInsertion(list);
        }

        /// <summary>
        /// 获得标段下的投标人信息（开标结果导出）
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<BidderExport> GetBidderExportList(string sectionId)
        {
            return dal.GetBidderExportList(sectionId);
        }

        /// <summary>
        /// 获得标段下的开标一览表数据（开标结果导出）
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<OpenListFieldExport> GetOpenListExportList(string sectionId)
        {
            return dal.GetOpenListExportList(sectionId);
        }

        /// <summary>
        /// 更新投标商抽取标的记录
        /// </summary>
        /// <param name="bidder"></param>
        /// <returns></returns>
        public bool UpdateBidderRecord(BidderExport bidder)
        {
            return dal.UpdateBidderRecord(bidder);
        }

        /// <summary>
        /// 批量更新投标商抽取标记的记录
        /// </summary>
        /// <param name="bidderList"></param>
        /// <returns></returns>
        public bool BatchUpdateBidderRecord(List<BidderExport> bidderList)
        {
            // Bidders with a higher IsSign come first, with ties kept in their old SortNumber
            // order. Example: A(IsSign 0, Sort 1), B(1, 3), C(1, 2) become C, B, A. ToList makes a
            // new list over the same objects, so the caller's items are renumbered too. A null
            // list throws from OrderByDescending.
            bidderList = bidderList.OrderByDescending(a => a.IsSign).ThenBy(a => a.SortNumber).ToList();
            for (int i = 0; i < bidderList.Count; i++)
            {
                // SortNumber is rewritten as 1, 2, 3 and so on, which closes any gaps or
                // duplicates the old numbers had.
                bidderList[i].SortNumber = i + 1;
            }
            return dal.BatchUpdateBidderRecord(bidderList);
        }

        /// <summary>
        /// 获得标段下的开标结果数据（开标结果导出）
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<OpenListResultExport> GetOpenResultListExport(string sectionId)
        {
            // The stored results are read outside the try, so an exception from this call reaches
            // the caller instead of becoming null.
            var restultList= dal.GetOpenResultListExport(sectionId);
            try
            {
                // The blank grid is built only when nothing is stored, that is, when the result is
                // null or empty.
                if (restultList == null || restultList.Count == 0)
                {
                    var bidderList = GetBidderExportList(sectionId);
                    var fieldList = GetOpenListExportList(sectionId);
                    #region 生成一个空白开标一览表信息
                    // If either lookup returns null, the method returns the original null or empty
                    // result unchanged.
                    if (bidderList != null && fieldList != null)
                    {
                        // Only bidders with IsSign equal to 1 get rows.
                        bidderList = bidderList.Where(a => a.IsSign == 1).ToList();
                        // From here on the method returns an empty list rather than null, even
                        // when there are no signed bidders or no fields.
                        restultList = new List<OpenListResultExport>();
                        if (bidderList.Count > 0 && fieldList.Count > 0)
                        {
                            // One row is made for each pairing of bidder and field. For example, 3
                            // signed bidders and 4 fields give 12 rows.
                            foreach (var bidder in bidderList)
                            {
                                foreach (var field in fieldList)
                                {
                                    var result = new OpenListResultExport();
                                    result.BidderID = bidder.BidderID;
                                    result.BidderName = bidder.Name;
                                    result.BidSectionID = bidder.BidSectionID;
                                    result.FieldID = field.FieldID;
                                    result.FieldName = field.FieldName;
                                    result.FieldType = field.FieldType;
                                    // Each row gets a fresh GUID string as its ID. These rows are
                                    // only returned, not saved here.
                                    result.ID = System.Guid.NewGuid().ToString();
                                    result.StageNum = field.StageNum;
                                    // StageNum and SortNumber come from the field, so rows for
                                    // different bidders share the same sort numbers.
                                    result.SortNumber = field.SortNumber;
                                    restultList.Add(result);
                                }
                            }
                        }
                    }
                    #endregion
                }
                // When stored results exist, they are returned untouched.
                return restultList;
            }
            catch
            {
                // Any exception while building the grid gives null, so callers must check for null
                // as well as for empty.
                return null;
            }
        }

        /// <summary>
        /// Unlike GetOpenResultListExport, this returns the stored rows only, with no blank-grid
        /// fallback and no exception handling.
        /// </summary>
        public List<OpenListResultExport> GetOpenResult(string sectionId)
        {
            return dal.GetOpenResultListExport(sectionId);
        }

        /// <summary>
        /// 通过标段主键ID获取项目对象
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public ProjectVM GetVMBySectionID(string sectionID)
        {
            return dal.GetVMBySectionID(sectionID);
        }

        /// <summary>
        /// 通过标段SourceID获取标段对象
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public BidSectionVM GetBidVMBySourceID(string sectionID)
        {
            return dal.GetBidVMBySourceID(sectionID);
        }

        /// <summary>
        /// 根据名称或编号获得项目对象
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ProjectVM GetVMByProjNameOrNum(ProjectDto dto)
        {
            // Only the name and number are passed on; a null dto throws before the data layer is
            // reached.
            return dal.GetVMByProjNameOrNum(dto.ProjectName, dto.ProjectNumber);
        }

        /// <summary>
        /// 根据名称或编号或标段号获得项目对象
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ProjectVM GetVMByProNameOrNumOrBidNum(ProjectDto dto)
        {
            // The bidNum field is passed as the third key, after the project name and number.
            return dal.GetVMByProNameOrNumOrBidNum(dto.ProjectName, dto.ProjectNumber,dto.bidNum);
        }

        /// <summary>
        /// 删除项目
        /// </summary>
        /// <param name="projectid"></param>
        /// <returns></returns>
        public bool DeleteProject(string projectid)
        {
            return dal.DeleteProject(projectid);
        }

        /// <summary>
        /// 删除标段
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public bool DeleteBidSection(string bidID)
        {
            return dal.DeleteBidSection(bidID);
        }

        /// <summary>
        /// 更新投标人请假为不请假的状态
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool UpdateBidderIsSign(RecordDto dto)
        {
            // Only the bidder ID and the section ID are taken from the DTO.
            return dal.UpdateBidderIsSign(dto.bidderid,dto.bidsectionid);
        }

        /// <summary>
        /// 更新投标人解密状态
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool UpdateBidderDecrypt(RecordDto dto)
        {
            return dal.UpdateBidderDecrypt(dto.bidderid, dto.bidsectionid);
        }

        /// <summary>
        /// 根据标段sourceid获得招标文件发售信息
        /// </summary>
        /// <param name="setionid"></param>
        /// <returns></returns>
        public List<PublishBidder> GetPublishBidderList(string setionid)
        {
            return dal.GetPublishBidderList(setionid);
        }

        /// <summary>
        /// 根据BidSectionID获得招标文件发售信息
        /// </summary>
        /// <param name="sectionsourceid"></param>
        /// <returns></returns>
        public List<PublishBidder> GetPublishBidderByBidID(string sectionsourceid)
        {
            return dal.GetPublishBidderByBidID(sectionsourceid);
        }

        /// <summary>
        /// 根据sectionsourceid和bidderid获得招标文件发售信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public PublishBidder GetPublishBidder(BidderDto dto)
        {
            // The section source ID goes first and the bidder ID second; this order differs from
            // the field order in the method's summary.
            return dal.GetPublishBidder(dto.sectionsourceid,dto.bidderid);
        }
    }

}
