using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using Dapper;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:SureBidMeetingDAL
    /// </summary>
    public class SureBidMeetingDAL : ISureBidMeetingDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetSureBidMeetingByBidSectionId）
        /// </summary>
        public List<SureBidMeetingDto> GetSureBidMeetingByBidSectionId(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_SureBidMeeting WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<SureBidMeetingDto>(strSql.ToString(), new { bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetSureBidMeetingByNo）
        /// </summary>
        public SureBidMeetingDto GetSureBidMeetingByNo(string bidSectionID, int meetno)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_SureBidMeeting WHERE BidSectionID=@bidSectionID AND Meetno=@meetno LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<SureBidMeetingDto>(strSql.ToString(), new { bidSectionID, meetno }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 保存数据（SaveSureBidMeeting）
        /// </summary>
        public bool SaveSureBidMeeting(SureBidMeetingDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_SureBidMeeting (`MeetingId`,`MeetingDate`,`ResultType`,`PriceType`,`FailBidCause`,`MeetAttRelaId`,`MeetAttFileName`,`CreateTime`,`CreatorId`,`Creator`,`BidSectionID`,`PriceUnit`,`MeetNo`,`ConfirmEndTime`,`QuotaAttRelaId`,`QuotaAttFileName`,`BiddingBeginTime`,`BiddingDuration`,`BiddingPriceType`,`BiddingPriceNum`) VALUES (@MeetingId,@MeetingDate,@ResultType,@PriceType,@FailBidCause,@MeetAttRelaId,@MeetAttFileName,@CreateTime,@CreatorId,@Creator,@BidSectionID,@PriceUnit,@MeetNo,@ConfirmEndTime,@QuotaAttRelaId,@QuotaAttFileName,@BiddingBeginTime,@BiddingDuration,@BiddingPriceType,@BiddingPriceNum)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
