/*
 * Splits a TenderSynchronousDto into the separate lists and models that ITenderSynchronousDAL
 * expects, one DAL call per kind of record: project, bidders, deposits and experts. It also reads
 * deposits back by section. The data layer is either injected or a new TenderSynchronousDAL.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.QueryDTO;
using BridaLin.Model;

namespace BridaLin.BLL
{
    public class TenderSynchronousBLL : ITenderSynchronousBLL
    {
        private readonly ITenderSynchronousDAL dal;

        public TenderSynchronousBLL(ITenderSynchronousDAL _dal)
        {
            this.dal = _dal;
        }
        public TenderSynchronousBLL()
        {
            this.dal = new TenderSynchronousDAL();
        }
        public bool SaveProject(TenderSynchronousDto dto)
        {
           // Unpacks six DTO members into one DAL call. The DTO is dereferenced without a null
           // check, so a null dto throws NullReferenceException before the DAL runs; the same
           // holds for the other save methods.
           return dal.SaveProject(dto.PModel, dto.lsSection, dto._DepartmentModel, dto.lsManagerModel, dto.lsManagerRecordModel, dto.tenderModel);
        }

        public bool SaveBidder(TenderSynchronousDto dto)
        {
            // The bidder, deposit and expert saves each pass dto.BidSectionID alongside their
            // lists, while SaveProject does not take it.
            return dal.SaveBidder(dto.lsBidderModel, dto.lsBidderRecord, dto.lsBidContactInformationModel,dto.BidSectionID);
        }

        public bool SaveDeposit(TenderSynchronousDto dto)
        {
            return dal.SaveDeposit(dto.lsDeposit, dto.BidSectionID);
        }

        public bool SaveExperter(TenderSynchronousDto dto)
        {
            return dal.SaveExperter(dto.lsSupervisionModel, dto.lsExperterModel, dto.lsExperterRecord, dto.BidSectionID);
        }


        public List<DepositModel> GetDeposit(string BidSectionID)
        {
            return dal.GetDeposit(BidSectionID);
        }
    }
}
