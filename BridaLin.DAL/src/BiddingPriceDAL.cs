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
    /// 数据访问类:BiddingPriceDAL
    /// </summary>
    public class BiddingPriceDAL : IBiddingPriceDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetAgainPriceRank）
        /// </summary>
        public List<BiddingPriceRankDto> GetAgainPriceRank(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BiddingPriceRank WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BiddingPriceRankDto>(strSql.ToString(), new { bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBiddingConfirmByBidderId）
        /// </summary>
        public BiddingConfirmDto GetBiddingConfirmByBidderId(string bidSectionID, string bidderid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BiddingConfirm WHERE BidSectionID=@bidSectionID AND Bidderid=@bidderid LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BiddingConfirmDto>(strSql.ToString(), new { bidSectionID, bidderid }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetBiddingConfirmRecord）
        /// </summary>
        public List<BiddingConfirmDto> GetBiddingConfirmRecord(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BiddingConfirm WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BiddingConfirmDto>(strSql.ToString(), new { bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBiddingLastPriceRecords）
        /// </summary>
        public List<BiddingPriceRecordsDto> GetBiddingLastPriceRecords(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BiddingPriceRecords WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BiddingPriceRecordsDto>(strSql.ToString(), new { bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBiddingPriceRecords）
        /// </summary>
        public List<BiddingPriceRecordsDto> GetBiddingPriceRecords(string bidSectionID, string bidderid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BiddingPriceRecords WHERE BidSectionID=@bidSectionID AND Bidderid=@bidderid");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BiddingPriceRecordsDto>(strSql.ToString(), new { bidSectionID, bidderid }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBiddingRules）
        /// </summary>
        public BiddingRulesDto GetBiddingRules(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BiddingRules WHERE BidSectionID=@bidSectionID LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BiddingRulesDto>(strSql.ToString(), new { bidSectionID }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetComCalculateConfig）
        /// </summary>
        public ComCalculateConfig GetComCalculateConfig(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ComCalculateConfig WHERE BidSectionID=@bidSectionID LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ComCalculateConfig>(strSql.ToString(), new { bidSectionID }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 保存数据（SaveAgainPriceRank）
        /// </summary>
        public bool SaveAgainPriceRank(List<BiddingPriceRankDto> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BiddingPriceRank (`BidSectionID`,`BidderId`,`Price`,`Rank`,`PriceScore`,`TotalScore`,`Deviation`) VALUES (@BidSectionID,@BidderId,@Price,@Rank,@PriceScore,@TotalScore,@Deviation)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 保存数据（SaveBiddingConfirm）
        /// </summary>
        public bool SaveBiddingConfirm(BiddingConfirmDto model, string act)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BiddingConfirm (`RecordId`,`BidSectionID`,`BidderId`,`BidderName`,`PriceMoney`,`PriceUnit`,`Explain`,`PriceAttRelaId`,`PriceAttFileName`,`QuoteAttRelaId`,`QuoteAttRelaName`,`ConfirmDate`,`IsConfirm`,`CreateTime`,`CreatorId`,`Creator`) VALUES (@RecordId,@BidSectionID,@BidderId,@BidderName,@PriceMoney,@PriceUnit,@Explain,@PriceAttRelaId,@PriceAttFileName,@QuoteAttRelaId,@QuoteAttRelaName,@ConfirmDate,@IsConfirm,@CreateTime,@CreatorId,@Creator)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 保存数据（SaveBiddingRules）
        /// </summary>
        public bool SaveBiddingRules(BiddingRulesDto model, string act)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BiddingRules (`QuoteType`,`BidSectionID`,`BiddingType`,`BiddingTypeStr`,`BiddingBeginTime`,`BeginTimeStr`,`BiddingDuration`,`DurationStr`,`IsBidding`,`BiddingPriceType`,`Createtime`,`Creatorid`,`Creator`,`IsConfirm`,`ConfirmStartTime`,`ConfirmEndTime`,`ConfirmEndTimeStr`,`PriceMoney`,`IsConfirmDue`,`Unit`,`BiddingPriceNum`) VALUES (@QuoteType,@BidSectionID,@BiddingType,@BiddingTypeStr,@BiddingBeginTime,@BeginTimeStr,@BiddingDuration,@DurationStr,@IsBidding,@BiddingPriceType,@Createtime,@Creatorid,@Creator,@IsConfirm,@ConfirmStartTime,@ConfirmEndTime,@ConfirmEndTimeStr,@PriceMoney,@IsConfirmDue,@Unit,@BiddingPriceNum)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 保存数据（SaveBidingPrice）
        /// </summary>
        public bool SaveBidingPrice(BiddingPriceRecordsDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BiddingPriceRecords (`PriceRecordsId`,`BidSectionID`,`BidderId`,`BidderName`,`PriceMoney`,`PriceTime`,`PriceTimeStr`,`CreatorId`,`Creator`,`PriceSource`,`PriceRange`) VALUES (@PriceRecordsId,@BidSectionID,@BidderId,@BidderName,@PriceMoney,@PriceTime,@PriceTimeStr,@CreatorId,@Creator,@PriceSource,@PriceRange)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 保存数据（SaveBithBidddingConfim）
        /// </summary>
        public bool SaveBithBidddingConfim(List<BiddingConfirmDto> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BiddingConfirm (`RecordId`,`BidSectionID`,`BidderId`,`BidderName`,`PriceMoney`,`PriceUnit`,`Explain`,`PriceAttRelaId`,`PriceAttFileName`,`QuoteAttRelaId`,`QuoteAttRelaName`,`ConfirmDate`,`IsConfirm`,`CreateTime`,`CreatorId`,`Creator`) VALUES (@RecordId,@BidSectionID,@BidderId,@BidderName,@PriceMoney,@PriceUnit,@Explain,@PriceAttRelaId,@PriceAttFileName,@QuoteAttRelaId,@QuoteAttRelaName,@ConfirmDate,@IsConfirm,@CreateTime,@CreatorId,@Creator)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }
    }
}
