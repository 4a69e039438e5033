/*
 * Bundles a whole project for synchronisation: query parameters, project, sections, tender and
 * department, then managers, logins, bidders and records, the opening list with results and
 * fields, attachments, experts, supervision and evaluation rules. It also holds one section with
 * its evaluation method for new review objects. Members are persistence models except
 * EvalMethodVM, a view model. No collection is initialised, so each is null until assigned.
 */
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class SynchronousDto
    {
        //项目
        public ProjectPara Para { get; set; }

        //项目
        public ProjectModel PModel { get; set; }

        //标段
        public List<BidSectionModel> lsSection { get; set; }

        public TenderModel TModel { get; set; }
        public DepartmentModel DModel { get; set; }


        //原始数据
        public List<ManagerModel> lsManagerModel { get; set; }

        public List<ManagerRecordModel> lsManagerRecordModel { get; set; }

        public List<LoginModel> lsLoginModel { get; set; }

        public List<BidderModel> lsBidderModel { get; set; }

        public List<BidderRecordModel> lsBidderRecord { get; set; }

        public OpenListModel OpenModel { get; set; }                         //主表



        public List<OpenListResultModel> lsOpenListResultModel { get; set; }    //公共

        public List<OpenListFieldModel> lsOpenListFieldModel { get; set; }      //备注

        public List<AttachmentModel> lsAttach { get; set; }                     //附件

        public List<BidderAttachModel> lsBidAttach { get; set; }                //附件

        //评工或值班室汇总表
        public List<ExperterModel> lsExperterModel { get; set; }

        //评工或值班室汇总表
        public List<ExperterRecordModel> lsExperterRecordModel { get; set; }

        //评工或值班室汇总表
        public List<SupervisionModel> lsSupervisionModel { get; set; }

        /// <summary>
        /// A list of lists: each outer entry holds its own rule list, and both levels can be null.
        /// </summary>
        public List<List<BidderEvalRuleModel>> lsBidderEvalRules { get; set; }

        public List<ProjectEvalRuleModel> lsProjectEvalRule { get; set; }//用于记录项目的评标办法

        /// <summary>
        /// 新评审对象标段对象
        /// </summary>
        public BidSectionModel BidSectionModel { get; set; }

        /// <summary>
        /// 新评审对象的评标办法对象
        /// </summary>
        public EvalMethodVM EvalMethodVM { get; set; }

        /// <summary>
        /// 部门
        /// </summary>
        public List<DepartmentModel> lsDepartment { get; set; }
    }
}
