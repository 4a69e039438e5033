/*
 * Carries the input for one section's price-score calculation: the total score, the nullable
 * amounts input_value, yuliujin and zandingjia, a price config string, the method and score types,
 * a weight, and one entry per bidder in tbrs. Each bidder entry holds its price, the score that is
 * returned, and further working values.
 */
using System.Collections.Generic;

/// <summary>
/// 代表一个计算配置
/// </summary>
namespace BridaLin.QueryDTO
{
    public class ComCalculateConfig
    {
        public string bidsectionId { get; set; }
        public decimal total_score { get; set; }
        public decimal? input_value { get; set; }
        public decimal? yuliujin { get; set; }
        public decimal? zandingjia { get; set; }
        public string EvalPriceConfig { get; set; }
        public int MethodType { get; set; }
        public int? ScoreType { get; set; }
        public decimal? Weight { get; set; }
        public List<ComBidderEvalScoreDto> tbrs { get; set; }

    }

    /// <summary>
    /// 代表一个投标人传入得分的dto
    /// </summary>
    public class ComBidderEvalScoreDto
    {
        /// <summary>
        /// 投标人唯一组合值
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// The price is nullable, so a bidder entry can exist without a price.
        /// </summary>
        public decimal? price { get; set; }
        /// <summary>
        /// 最后返回的计算的分数
        /// </summary>
        public decimal score { get; set; }
        //以下为不需要返回到前台的数据
        public decimal jzj { get; set; }
        public decimal pcl { get; set; }
        /// <summary>
        /// isPass starts at 1, IsEnterPrice at 0 and isbiddingprice at false, so a new entry counts
        /// as passing until it is changed.
        /// </summary>
        public int isPass { get; set; } = 1;
        public decimal ZwzValue { get; set; }
        public decimal ZwzPrice { get; set; }
        public decimal CValue { get; set; }
        public int? IsComprehensiveScore { get; set; }
        /// <summary>
        /// 1 有 0没有
        /// </summary>
        public int? IsEnterPrice { get; set; } = 0;
        public decimal zj_score { get; set; }
        /// <summary>
        /// 是否需要 修改价格
        /// </summary>
        public bool isbiddingprice { get; set; } = false
            ;
    }
}
