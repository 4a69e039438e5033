/*
 * Business-layer service for bid sections that converts BidSectionVM to BidSectionModel with
 * ToModel for writes and single-record reads, and otherwise forwards calls to an IBidSectionDAL.
 * Several update methods each map the full view model and then call a different DAL update, so
 * which fields are written depends on the DAL method chosen. Lookups by section source, summary
 * data and the per-section export lists pass their arguments straight through. The DAL is set once
 * at construction and shared by all methods.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    public class BidSectionBLL : IBidSectionBLL
    {
        private readonly IBidSectionDAL dal;
        /// <summary>
        /// Accepts any IBidSectionDAL, so the data layer can be injected.
        /// </summary>
        public BidSectionBLL(IBidSectionDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Without an argument the concrete BidSectionDAL is created here.
        /// </summary>
        public BidSectionBLL()
        {
            this.dal = new BidSectionDAL();
        }

        public bool Insert(BidSectionVM viewModel)
        {
            BidSectionModel model =viewModel.ToModel<BidSectionVM,BidSectionModel>();
            return this.dal.Insert(model);
        }

        public List<BridaLin.ViewModel.BidSectionVM> GetSameGroupSectionList(BridaLin.ViewModel.BidSectionVM vm)
        {
            // The DAL already returns view models, so the list is passed back without mapping.
            return this.dal.GetSameGroupSectionList(vm);
        }

        public bool Update(BidSectionVM viewModel)
        {
             BidSectionModel model =viewModel.ToModel<BidSectionVM,BidSectionModel>();
             return this.dal.Update(model);
        }

        public bool UpdateJZJ(BidSectionVM viewModel)
        {
            // The full view model is mapped, but only UpdateJZJ in the DAL decides what gets
            // stored.
            BidSectionModel model = viewModel.ToModel<BidSectionVM, BidSectionModel>();
            return this.dal.UpdateJZJ(model);
        }

        public bool UpdateExpertRecordStatus(BidSectionVM viewModel)
        {
            BidSectionModel model = viewModel.ToModel<BidSectionVM, BidSectionModel>();
            return this.dal.UpdateExpertRecordStatus(model);
        }

        public bool UpdateEvalBidEndTime(BidSectionVM viewModel)
        {
            BidSectionModel model = viewModel.ToModel<BidSectionVM, BidSectionModel>();
            return this.dal.UpdateEvalBidEndTime(model);
        }

        public bool UpdateIsSummaryAllResults(BidSectionVM viewModel)
        {
            BidSectionModel model = viewModel.ToModel<BidSectionVM, BidSectionModel>();
            return this.dal.UpdateIsSummaryAllResults(model);
        }

        /// <summary>
        /// Takes a section id string, with no mapping; the DAL does all the work.
        /// </summary>
        public bool UpdateSectionSourceID(string bidSectionID)
        {
            return this.dal.UpdateSectionSourceID(bidSectionID);
            
        }
        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);            
        }

        public bool MultiDelete(string[] ids)
        {
            return this.dal.MultiDelete(ids);
        }

        public BidSectionVM GetVM(Guid id)
        {
            BidSectionModel model = this.dal.GetModel(id);
            // No record from the DAL gives null rather than a mapped view model.
            if (model != null)
                return model.ToModel<BidSectionModel, BidSectionVM>();
            else
                return null;
        }

        public BidSectionVM GetBidSectionID(Dictionary<string, string> keyValuePairs)
        {
            // Both keys "SectionSourceID" and "AuditType" must be present or the indexer throws
            // KeyNotFoundException; a null "AuditType" converts to 0, while text that is not a
            // whole number throws FormatException.
            var model = this.dal.GetBidSectionID(keyValuePairs["SectionSourceID"], Convert.ToInt32(keyValuePairs["AuditType"]));
            if (model != null)
                return model.ToModel<BidSectionModel, BidSectionVM>();
            else
                return null;
        }
        public IEnumerable<BidSectionVM> PageList(BidSectionVM vm, ref int total)
        {
            // The DAL sets total through the reference; this method leaves it as returned.
            IEnumerable<BidSectionModel> models = this.dal.PageList(vm,ref total);
            List<BidSectionVM> vms = new List<BidSectionVM>();
            // A null result becomes an empty list, so this overload never returns null.
            if (models != null)
            {
                foreach (BidSectionModel model in models)
                {
                    vms.Add(model.ToModel<BidSectionModel, BidSectionVM>());
                }
            }
            return vms;
        }

        public IEnumerable<BidSectionVM> PageList(BridaLin.ViewModel.BidSectionVM vm)
        {
            return this.dal.PageList(vm);
        }


        public DataDto GetSumData(RecordDto dto)
        {
            // Only the expert id and section id are taken from the dto; a null dto throws
            // NullReferenceException.
            return dal.GetSumData(dto.experterid, dto.bidsectionid);
        }

        public Dictionary<bool, string> SaveAvaiable(EvalStepModel step)
        {
            // The DAL's dictionary, keyed by a boolean with a string value, is returned unchanged.
            return dal.SaveAvaiable(step);
        }
        public List<BidSectionVM> GetEvalCompleteBidSectionList(string projectId)
        {
            return this.dal.GetEvalCompleteBidSectionList(projectId);
        }

        /// <summary>
        /// The per-section lists below all take the same list of section ids and return the DAL's
        /// view models without change.
        /// </summary>
        public List<EvalNodeVM> GetEvalNodeList(List<Guid> bidList)
        {
            return this.dal.GetEvalNodeList(bidList);
        }
        public List<ExperterVM> GetExperterList(List<Guid> bidList)
        {
            return this.dal.GetExperterList(bidList);
        }
        public List<SupervisionVM> GetSupervisionList(List<Guid> bidList)
        {
            return this.dal.GetSupervisionList(bidList);
        }
        public List<ElectronicSignatureVM> GetElectronicSignatureList(List<Guid> bidList)
        {
            return this.dal.GetElectronicSignatureList(bidList);
        }
        public List<OpenListResultExport> GetOpenListResultList(List<Guid> bidList)
        {
            return this.dal.GetOpenListResultList(bidList);
        }
        public List<ClarifyVM> GetClarifyAttList(List<Guid> bidList)
        {
            return this.dal.GetClarifyAttList(bidList);
        }
        public List<ClarifyVM> GetClarifyAttQuoteList(List<Guid> bidList)
        {
            return this.dal.GetClarifyAttQuoteList(bidList);
        }
    }
    
}
