using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.ViewModel;
using System.Data;
using BridaLin.QueryDTO;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:BidSectionModel
    /// </summary>
    public class BidSectionDAL : IBidSectionDAL
    {
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(BidSectionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"INSERT INTO tb_BidSection (EvalState,PreResult,BidSectionID,ProjectID,BidSectionNum,BidSectionName,ProjectType,BidRange,DepositAmount,SectionContent,WinnerBindder,SupervisionID,QuoteType,Unit,WinnerAmount,IsTwoStage,PackageOrder,OpenDate,OpenAddress,EvalDate,EvalAddress,OpenEvalState,IsHaveControlPrice,IsHideExperter,IsHideBid,IsNeedOpen,AuditType,Remark,ControlPrice,OpenPerson,EvalPerson,PreStatus,Creator,CreateTime,Updator,UpdateTime,SectionSourceID,YuLiuJin,ZanDingJia,IsOnline,BidTimeInterval,IsUseCA,ConnectMode,IsFreeEvalBid, IsPublishAllBidderList) 
                        VALUES (@EvalState,@PreResult,@BidSectionID,@ProjectID,@BidSectionNum,@BidSectionName,@ProjectType,@BidRange,@DepositAmount,@SectionContent,@WinnerBindder,@SupervisionID,@QuoteType,@Unit,@WinnerAmount,@IsTwoStage,@PackageOrder,@OpenDate,@OpenAddress,@EvalDate,@EvalAddress,@OpenEvalState,@IsHaveControlPrice,@IsHideExperter,@IsHideBid,@IsNeedOpen,@AuditType,@Remark,@ControlPrice,@OpenPerson,@EvalPerson,@PreStatus,@Creator,@CreateTime,@Updator,@UpdateTime,@SectionSourceID,@YuLiuJin,@ZanDingJia,@IsOnline,@BidTimeInterval,@IsUseCA,@ConnectMode,@IsFreeEvalBid, @IsPublishAllBidderList)");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                int row = conn.Execute(strSql.ToString(), model);
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BidSectionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_BidSection SET EvalState=@EvalState,PreResult=@PreResult,PreStatus=@PreStatus,FailReason=@FailReason,FinishReason=@FinishReason,BidSectionID=@BidSectionID,ProjectID=@ProjectID,BidSectionNum=@BidSectionNum,BidSectionName=@BidSectionName,ProjectType=@ProjectType,BidRange=@BidRange,DepositAmount=@DepositAmount,SectionContent=@SectionContent,WinnerBindder=@WinnerBindder,SupervisionID=@SupervisionID,QuoteType=@QuoteType,Unit=@Unit,WinnerAmount=@WinnerAmount,IsTwoStage=@IsTwoStage,PackageOrder=@PackageOrder,OpenDate=@OpenDate,OpenAddress=@OpenAddress,EvalDate=@EvalDate,EvalAddress=@EvalAddress,OpenEvalState=@OpenEvalState,IsHaveControlPrice=@IsHaveControlPrice,IsHideExperter=@IsHideExperter,IsHideBid=@IsHideBid,IsNeedOpen=@IsNeedOpen,AuditType=@AuditType,Remark=@Remark,ControlPrice=@ControlPrice,OpenPerson=@OpenPerson,EvalPerson=@EvalPerson,Updator=@Updator,UpdateTime=@UpdateTime,SectionSourceID=@SectionSourceID,YuLiuJin=@YuLiuJin,ZanDingJia=@ZanDingJia,IsBiddingByLaw=@IsBiddingByLaw,IsNegotiation=@IsNegotiation,ConnectMode=@ConnectMode,FileTransferInfo=@FileTransferInfo,IsFreeEvalBid=@IsFreeEvalBid, IsPublishAllBidderList=@IsPublishAllBidderList Where BidSectionID=@BidSectionID");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                int row = conn.Execute(strSql.ToString(), model);
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_BidSection where BidSectionID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                int row = conn.Execute(strSql.ToString(), new { id = id.ToString() });
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string sql = "delete from tb_BidSection where BidSectionID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int row = 0;
                    foreach (var item in ids)
                    {
                        row += conn.Execute(sql, new { id = item }, trans);
                    }
                    result = row == ids.Length ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                    conn.Close();
                }

                return result;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BidSectionModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tb_BidSection  where BidSectionID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                return conn.Query<BidSectionModel>(strSql.ToString(), new { id = id}).FirstOrDefault();
            }
        }


        /// <summary>
        /// 分页（加入TotalNum和PageCount）
        /// </summary>
        public IEnumerable<BidSectionModel> PageList(BidSectionVM vm, ref int total)
        {
            PPModel pp = new PPModel();
            pp.PageIndex = vm.PageIndex;
            pp.PageSize = vm.PageSize;
            pp.Order = " BidSectionID ASC";
            pp.TableName = "tb_BidSection";
            return dbHelper.PageList<BidSectionModel>(pp, ref total);
        }

        /// <summary>
        /// 分页（加入TotalNum和PageCount）
        /// </summary>
        public IEnumerable<BidSectionVM> PageList(BidSectionVM vm)
        {
            PPModel pp = new PPModel();
            pp.PageIndex = vm.PageIndex;
            pp.PageSize = vm.PageSize;
            pp.TotalNum = vm.TotalNum;
            pp.Order = " BidSectionID ASC";
            pp.TableName = "tb_BidSection";
            var list = dbHelper.PageList<BidSectionVM>(pp);
            vm.TotalNum = pp.TotalNum;
            return list;
        }

        /// <summary>
        /// 根据专家ID和bidsectionid得到相对应的信息
        /// </summary>
        public DataDto GetSumData(string expertID,string bidSectionID)
        {
            DataDto data = new DataDto();
            StringBuilder sqlBidSection = new StringBuilder();
            sqlBidSection.Append("select * from tb_BidSection  where BidSectionID=@id");
            StringBuilder SqlProject = new StringBuilder();
            SqlProject.Append("select ProjectID,EnterpriseID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,BusinessType,EvalType,Version,ProjectSourceID,TendWaysName,ProjectProperty from tb_Project  where ProjectID=@id");
            StringBuilder SqlExpertRecord = new StringBuilder();
            SqlExpertRecord.Append("select IsSubmit,EvalState, ID,ExperterID,BidSectionID,IsSign,IsLeader,IsCustomer,EvaluationDate,Creator,CreateTime,Updator,UpdateTime,EvalNodeStepID,IsSignture,RecommendID from tb_ExperterRecord  where ExperterID=@ExperterID and BidSectionID=@BidSectionID");
            StringBuilder SqlBidder = new StringBuilder();
            SqlBidder.Append("select t1.* from tb_Bidder t1 inner join tb_bidderrecord t2 on t1.ID=t2.BidderID  WHERE t2.BidSectionID=@bidsection and t2.isSign=1 order by t2.SortNumber ");
            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                data.CurrentBidSection = conn.Query<BidSectionVM>(sqlBidSection.ToString(), new { id = bidSectionID }).FirstOrDefault();
                if (data.CurrentBidSection == null)
                {
                    return data;
                }
                data.CurrentProject = conn.Query<ProjectVM>(SqlProject.ToString(), new { id = data.CurrentBidSection.ProjectID }).FirstOrDefault();
                if (!string.IsNullOrEmpty(expertID))
                {
                    data.CurrentExpertRecord = conn.Query<ExperterRecordVM>(SqlExpertRecord.ToString(), new { ExperterID = expertID, BidSectionID = bidSectionID }).FirstOrDefault();
                }
                if (data.CurrentProject != null)
                {
                    StringBuilder SqlBidSectionList = new StringBuilder();
                    SqlBidSectionList.Append("select * from tb_BidSection where ProjectID = @ID ");
                    data.CurrentProject.BidSectionList = conn.Query<BidSectionVM>(SqlBidSectionList.ToString(), new { ID = data.CurrentProject.ProjectID }).ToList();
                }
                if (data.CurrentBidSection != null)
                {
                    StringBuilder sqlRcd = new StringBuilder();
                    sqlRcd.Append(@"select * from tb_filechapterrecord 
                            where SectionSourceID=@id");
                    data.LstChapterReocrd = conn.Query<FileChapterRecordVM>(sqlRcd.ToString(), new { ID = data.CurrentBidSection.SectionSourceID }).ToList();
                }
                data.LstBidder = conn.Query<BidderVM>(SqlBidder.ToString(), new { bidsection = bidSectionID }).ToList();
                }
            return data;
        }
    }
}
