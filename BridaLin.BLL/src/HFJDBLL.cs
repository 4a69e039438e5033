/*
 * Business-layer facade over an IHFJDDAL for the NORRINIX-named DTOs. It covers reading header
 * data, recording zip names and batch records, saving synchronised bidders and experts, and
 * reading tender experts, bidders by section and project info. Each method is one forwarding call
 * with no logic of its own, so results and failure handling are decided entirely in the DAL.
 */
using System;
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using System.Data.SqlClient;
using BridaLin.DB.Common.Utility;

namespace BridaLin.BLL
{
    /// <summary>
    /// 组织机构表baseBLL接口
    /// </summary>
    public class HFJDBLL : IHFJDBLL
    {
        /// <summary>
        /// Set by a constructor and used by every method.
        /// </summary>
        private readonly IHFJDDAL dal;

        public HFJDBLL(IHFJDDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// The default constructor builds the concrete HFJDDAL.
        /// </summary>
        public HFJDBLL()
        {
            dal = new HFJDDAL();
        }

        public NORRINIXHeadDto GetHead(int dataNo)
        {
            return dal.GetHead(dataNo);
        }

        public bool InsertZip(NORRINIX_ZipNamesDto dto)
        {
            return dal.InsertZip(dto);
        }

        /// <summary>
        /// 向会附BatchRecord中保存数据
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public Int32 InsertBatchRecord(NORRINIX_BatchRecordDto Model)
        {
            // Returns the DAL's Int32 unchanged; its meaning is defined by the DAL.
            return dal.InsertBatchRecord(Model);
        }

        /// <summary>
        /// 获取同步信息到我们系统中的投标人信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool GetBidderToSave(NORRINIX_SynchronousDto dto)
        {
            return dal.GetBidderToSave(dto);
        }


        /// <summary>
        /// 保存专家信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SaveExpertByNORRINIX(NORRINIX_SynchronousDto dto)
        {
            // Unpacks the dto into its expert view models, expert records, logins, supervision
            // entries and bid section ID, and passes them to the DAL in that order.
            return dal.SaveExpertByNORRINIX(dto.lsExperterVM, dto.lsExperterRecord, dto.lstLogin, dto.lstSupervision, dto.BidSectionID);
        }
    
        /// <summary>
        /// 根据BidSectionID获取投标人信息
        /// </summary>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        public NORRINIX_BidderListDto GetBidderByBidSection(String BidSectionID)
        {
            return dal.GetBidderByBidSection(BidSectionID);
        }
  
        /// <summary>
        /// 同步招标人专家
        /// </summary>
        /// <param name="bidSectionID"></param>
        /// <returns></returns>
        public List<EX_BID__EXPERT_TENDEREE> GetTenderExperter(String bidSectionID)
        {

            // The list comes back in the DAL's own type, with no mapping.
            return dal.GetTenderExperter(bidSectionID);
        }

        /// <summary>
        /// 查询工程和子工程信息
        /// </summary>
        /// <param name="bidderID"></param>
        /// <returns></returns>
        public List<ProjectInfoView> GetProjectInfoByBidder(string bidderID)
        {
            return dal.GetProjectInfoByBidder(bidderID);
        }

     
    }
}
