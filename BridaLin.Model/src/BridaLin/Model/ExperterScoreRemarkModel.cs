/*
 * Flat row that pairs one expert's score and remark with the step, item, bidder and standard
 * score. Every member is a string, so scores must be parsed before any arithmetic.
 */
namespace BridaLin.Model
{
    public class ExperterScoreRemarkModel
    {
        public string StepName { get; set; }//环节名称
        public string ItemName { get; set; }//评审项名称
        public string BidderName { get; set; }//供应商名称
        public string Experter { get; set; }//专家
        public string MaxScore { get; set; }//标准分
        public string Score { get; set; }//专家评分
        public string Remark { get; set; }//专家评论
    }
}
