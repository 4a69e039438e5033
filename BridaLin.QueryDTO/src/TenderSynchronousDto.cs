/*
 * Bundles one tender's data for synchronisation: project and sections as view models, and bidders,
 * contacts, experts, expert and bidder records, supervision, deposits, managers, department and
 * tender as persistence models, under a string section ID. Every collection is null until
 * assigned.
 */
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class TenderSynchronousDto
    {
        //项目
        public ProjectVM PModel { get; set; }
        //标段
        public List<BidSectionVM> lsSection { get; set; }
        public List<BidderModel> lsBidderModel { get; set; }
        public List<BidContactInformationModel> lsBidContactInformationModel { get; set; }
        public List<ExperterModel> lsExperterModel { get; set; }
        public List<ExperterRecordModel> lsExperterRecord { get; set; }
        public List<SupervisionModel> lsSupervisionModel { get; set; }
        public List<BidderRecordModel> lsBidderRecord { get; set; }

        public List<DepositModel> lsDeposit { get; set; }

        public string BidSectionID { get; set; }

        //原始数据
        public List<ManagerModel> lsManagerModel { get; set; }

        public List<ManagerRecordModel> lsManagerRecordModel { get; set; }

        
        public DepartmentModel _DepartmentModel { get; set; }

        public TenderModel tenderModel { get; set; }
    }
}
