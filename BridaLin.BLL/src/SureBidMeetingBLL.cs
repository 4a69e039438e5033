/*
 * Passes bid meeting reads and saves straight through to an ISureBidMeetingDAL using
 * SureBidMeetingDto, with no conversion or extra logic; the DAL is injected or defaults to
 * SureBidMeetingDAL.
 */
using System.Collections.Generic;

namespace BridaLin.BLL
{
    using IBLL;
    using IDAL;
    using Model;
    using ViewModel;
    using DAL;
    using System;
    using QueryDTO;
    public class SureBidMeetingBLL : ISureBidMeetingBLL
    {
        private readonly ISureBidMeetingDAL dal;
        public SureBidMeetingBLL(ISureBidMeetingDAL _dal)
        {
            this.dal = _dal;
        }
        public SureBidMeetingBLL()
        {
            this.dal = new SureBidMeetingDAL();
        }
        /// <summary>
        /// 获取会议
        /// </summary>
        /// <returns></returns>
        public SureBidMeetingDto GetSureBidMeetingByNo(string bidSectionId, int meetno = 1)
        {
            return dal.GetSureBidMeetingByNo(bidSectionId, meetno);
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public bool SaveSureBidMeeting(SureBidMeetingDto dto)
        {
            return dal.SaveSureBidMeeting(dto);
        }
        /// <summary>
        /// 获取标段已开始的会议列表
        /// </summary>
        /// <returns></returns>
        public List<SureBidMeetingDto> GetSureBidMeetingByBidSectionId(string bidSectionId)
        {
            return dal.GetSureBidMeetingByBidSectionId(bidSectionId);
        }
    }
}
