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
    /// 数据访问类:BidObjectionDAL
    /// </summary>
    public class BidObjectionDAL : IBidObjectionDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetBidObjectionList）
        /// </summary>
        public List<BidObjectionVM> GetBidObjectionList(BidObjectionVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BidObjection WHERE (@BidObjectionId IS NULL OR BidObjectionId=@BidObjectionId) AND (@BidSectionId IS NULL OR BidSectionId=@BidSectionId) AND (@ObjectionUserId IS NULL OR ObjectionUserId=@ObjectionUserId) AND (@ObjectionAttRelaId IS NULL OR ObjectionAttRelaId=@ObjectionAttRelaId)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidObjectionVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(BidObjectionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BidObjection (`BidObjectionId`,`BidSectionId`,`Stage`,`ObjectionUserId`,`ObjectionUserName`,`ObjectionTitle`,`ObjectionReason`,`ObjectionContent`,`ObjectionAttRelaId`,`ObjectionWordAttId`,`ObjectionOtherAttId`,`Creator`,`CreatorName`,`CreateTime`,`ReplyContent`,`ReplyAttRelaId`,`AgencyAcceptTime`,`Remark`) VALUES (@BidObjectionId,@BidSectionId,@Stage,@ObjectionUserId,@ObjectionUserName,@ObjectionTitle,@ObjectionReason,@ObjectionContent,@ObjectionAttRelaId,@ObjectionWordAttId,@ObjectionOtherAttId,@Creator,@CreatorName,@CreateTime,@ReplyContent,@ReplyAttRelaId,@AgencyAcceptTime,@Remark)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 回复数据（ReplyBidObjection）
        /// </summary>
        public bool ReplyBidObjection(BidObjectionVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_BidObjection SET `ReplyContent`=@ReplyContent,`ReplyAttRelaId`=@ReplyAttRelaId WHERE `BidObjectionId`=@BidObjectionId");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
