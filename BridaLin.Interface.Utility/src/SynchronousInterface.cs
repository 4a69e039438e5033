/*
 * Declares the contract for exchanging data with the tendering platform. It covers fetching
 * project lists, users, projects, bidders and experts from the server, importing evaluation
 * methods, opening lists and report chapters, and uploading evaluation results and meeting sign-in
 * data. It also covers fee and deposit checks and free-service counts. Most members return only a
 * bool, so callers learn whether an operation succeeded but not why it failed. The import methods
 * hand back their parsed objects through ref or out parameters, and stage numbers default to 0.
 */
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;
using BridaLin.QueryDTO;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// The sync methods all take the same ProjectPara object, so one instance built for a project
    /// can be passed to GetProjectList and to each Synchronous call in turn. ImportEvalMethod fills
    /// its EvalMethod through ref, so the caller must pass a variable. ImportOpenList assigns
    /// openList through out. When lstFields or the stage number are left out, they default to null
    /// and 0.
    /// </summary>
    public interface SynchronousInterface
    {
        /// <summary>
        /// 从服务器得到项目列表
        /// </summary>
        /// <param name="Para"></param>
        /// <returns></returns>
        List<ProjectVM> GetProjectList(ProjectPara Para);
        /// <summary>
        /// 从服务器同步加密平台用户
        /// </summary>
        /// <param name="Para"></param>
        /// <returns></returns>
        bool SynchronousUsers(ProjectPara Para);
        /// <summary>
        /// 从服务器同步项目信息
        /// </summary>
        /// <param name="Para"></param>
        /// <returns></returns>
        bool SynchronousProject(ProjectPara Para);
        /// <summary>
        /// 从服务器同步投标人信息
        /// </summary>
        /// <param name="Para"></param>
        /// <returns></returns>
        bool SynchronousBidder(ProjectPara Para);
        /// <summary>
        /// 从服务器同步专家信息
        /// </summary>
        /// <param name="Para"></param>
        /// <returns></returns>
        bool SynchronousExpert(ProjectPara Para);
        /// <summary>
        /// 上传评标信息
        /// </summary>
        /// <param name="Para"></param>
        /// <returns></returns>
        bool UploadJudgeResult(ProjectPara Para);
        /// <summary>
        /// 根据标段编号获取所属标段名称
        /// </summary>
        /// <param name="bidid"></param>
        string GetBiddingSubName(string bidid);
        /// <summary>
        /// 保存关联的评审报告
        /// </summary>
        /// <param name="Attachid"></param>
        /// <returns></returns>
        bool SaveReportAttach(string Projectid, string EvalType, string Attachid);

        /// <summary>
        /// 导入评审方法
        /// </summary>
        /// <param name="XmlPath">xml文件路径</param>
        /// <param name="BidSectionID">标段ID</param>
        /// <param name="EvalMethod">出参评审方法</param>
        /// <param name="lstFields">开标一览表字段信息</param>
        /// <returns></returns>
        bool ImportEvalMethod(string XmlPath, string BidSectionID, ref EvalMethodVM EvalMethod, List<OpenListFieldVM> lstFields = null);

        /// <summary>
        /// 导入开标一览表
        /// </summary>
        /// <param name="XmlPath">xml文件路径</param>
        /// <param name="bidSection">标段对象</param>
        /// <param name="openList">出参开标一览表对象</param>
        /// <param name="StageNum">阶段编号，默认0</param>
        /// <returns></returns>
        bool ImportOpenList(string XmlPath, BidSectionVM bidSection, out OpenListVM openList, int StageNum = 0);

        /// <summary>
        /// 导入开标一览表评审结果
        /// </summary>
        /// <param name="lsResult">评审结果</param>
        /// <param name="bidSection">标段对象</param>
        /// <param name="BidderID">投标人ID</param>
        /// <param name="stageNum">阶段编号，默认0</param>
        /// <returns></returns>
        bool ImportOpenListResult(List<OpenListResultVM> lsResult, BidSectionVM bidSection, string BidderID, int stageNum = 0);

        /// <summary>
        /// 导入评标报告章节（***制定次接口是因为检查室和软件分开了，不能共用一个Service提供者dll***）
        /// </summary>
        /// <param name="lstChapter">章节数据</param>
        /// <param name="lstRecord">章节文件关系数据</param>
        /// <returns></returns>
        bool ImportChapter(List<ChapterVM> lstChapter, List<FileChapterRecordVM> lstRecord);
        
        /// <summary>
        /// 语音视频比对
        /// </summary>
        /// <param name="dto">参数对象</param>
        /// <returns></returns>
        FileCheckReturn FileCheckService(FileCheckDto dto);

        /// <summary>
        /// 预处理解密标段文件
        /// </summary>
        /// <param name="vm">相关解密参数对象</param>
        /// <returns></returns>
        ReturnDto PreDecryptBidFile(BidFileKeysVM vm);

        /// <summary>
        /// 查询保证金缴纳状态
        /// </summary>
        /// <param name="model">模型对象</param>
        /// <returns></returns>
        bool QueryPlatformFeePayStatus(PlatformFeeModel model);

        /// <summary>
        /// 根据招标代理机构Id,查询平台费用
        /// </summary>
        /// <param name="agencyId"></param>
        /// <returns></returns>
        decimal QueryPlatformFeeByAgencyId(System.Guid agencyId);

        /// <summary>
        /// 查询文件答疑
        /// </summary>
        /// <param name="bidVm"></param>
        /// <returns></returns>
        List<ToolBidQAClarificationDto> QueryTendClarifyFile(BidSectionVM bidVm);

        /// <summary>
        /// 获得是否有免费次数
        /// </summary>
        /// <param name="bidderID"></param>
        /// <returns></returns>
        ToolsServiceFeeDto GetFreeServiceFeeCount(string bidderID);

        /// <summary>
        /// 插入是否能免费办理工具服务费记录表
        /// </summary>
        /// <param name="dto">参数对象</param>
        /// <returns></returns>
        bool InsertToVipFreeRecord(ToolsServiceFeeDto dto);

        /// <summary>
        /// 插入服务订单表
        /// </summary>
        /// <param name="model">模型对象</param>
        /// <returns></returns>
        bool InsertServiceIndent(PlatformFeeModel model);
        /// <summary>
        /// This answers a yes or no question for one bidder within one bid section. Both IDs are
        /// passed as strings, unlike the Guid that QueryPlatformFeeByAgencyId takes, and a false
        /// result carries no reason.
        /// </summary>
        bool GetChargeIsHaveDepositAtt(string bidSectionId,string bidderId);
        /// <summary>
        /// Unlike the bool checks around it, this returns a DTO. It is keyed by bid section alone,
        /// not by bidder, so its result applies to the whole section.
        /// </summary>
        ItemizedQuoteDto GetIsHaveItemizedQuote(string bidSectionId);
        /// <summary>
        /// 会议签到信息接口
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        CalibrationMeetingInfoDto PushCalibrationInfo(CalibrationMeetingInfoDto dto);
    }
}
