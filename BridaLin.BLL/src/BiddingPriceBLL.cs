/*
 * Scores bidders' prices for one bid section and passes every other call straight to a data-access
 * object. CalcPriceRankScore works in a fixed order: it keeps the positively priced entries,
 * optionally deducts caldto.yuliujin and caldto.zandingjia, narrows a sample according to
 * config.ybsz_list, derives a rounded reference price (markPrice) from that sample according to
 * config.jzj_obj, and then sets score, pass or placeholder fields on every kept entry according to
 * config.score_obj. Only the sample drives the reference price, but scoring covers all kept
 * entries. The rest of the methods save or load rules, confirmations, price records and rankings
 * through dal.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Log.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// Apart from CalcPriceRankScore and the two rank getters that return null, each method hands
    /// its arguments to dal and returns dal's result unchanged.
    /// </summary>
    public class BiddingPriceBLL : IBiddingPriceBLL
    {
        /// <summary>
        /// Assigned once by a constructor and used by every forwarding method.
        /// </summary>
        private readonly IBiddingPriceDAL dal;

        /// <summary>
        /// Takes the data-access object from the caller, so another IBiddingPriceDAL implementation
        /// can be supplied.
        /// </summary>
        public BiddingPriceBLL(IBiddingPriceDAL _dal)
        {
            dal=_dal;
        }
        /// <summary>
        /// Without an argument, the concrete DAL.BiddingPriceDAL is created here.
        /// </summary>
        public BiddingPriceBLL()
        {
            dal = new DAL.BiddingPriceDAL();
        }
        /// <summary>
        /// 保存报价规则
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="act"></param>
        /// <returns>成功，true 失败，false</returns>
        public bool SaveBiddingRules(BiddingRulesDto dto, string act = "add")
        {
            // The act string, which defaults to "add", is passed through as it is; this class does
            // not check its value.
            return dal.SaveBiddingRules(dto,act);
        }

        public QueryDTO.BiddingRulesDto GetBiddingRules(string bidSectionId)
        {
            return dal.GetBiddingRules(bidSectionId);
        }

        /// <summary>
        /// 保存唱标确认
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="act"></param>
        /// <returns>成功，true 失败，false</returns>
        public bool SaveBiddingConfirm(BiddingConfirmDto dto, string act = "add")
        {
            return dal.SaveBiddingConfirm(dto, act);
        }

        /// <summary>
        /// Hands the whole list to dal in a single call rather than saving the entries one at a
        /// time.
        /// </summary>
        public bool SaveBithBidddingConfim(List<BiddingConfirmDto> list)
        {
            return dal.SaveBithBidddingConfim(list);
        }
        /// <summary>
        /// 根据标段id获取唱标确认记录列表
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public List<QueryDTO.BiddingConfirmDto> GetBiddingConfirmRecord(string bidSectionId)
        {
            return dal.GetBiddingConfirmRecord(bidSectionId);
        }

        /// <summary>
        /// Looks up the confirmation of one bidder within one section; both ids go to dal
        /// unchanged.
        /// </summary>
        public QueryDTO.BiddingConfirmDto GetBiddingConfirmByBidderId(string bidSectionId, string bidderid)
        {
            return dal.GetBiddingConfirmByBidderId(bidSectionId,bidderid);
        }

        /// <summary>
        /// Stores a single price record through dal and returns dal's success flag.
        /// </summary>
        public bool SaveBidingPrice(BiddingPriceRecordsDto dto)
        {
            return dal.SaveBidingPrice(dto);
        }

        public List<BiddingPriceRecordsDto> GetBiddingPriceRecords(string bidSectionId, string bidderid)
        {
            return dal.GetBiddingPriceRecords(bidSectionId, bidderid);
        }

        public List<QueryDTO.BiddingPriceRecordsDto> GetBiddingLastPriceRecords(string bidSectionId)
        {
            return dal.GetBiddingLastPriceRecords(bidSectionId);
        }

        /// <summary>
        /// Loads the bidder list, totals and deduction amounts that CalcPriceRankScore later
        /// receives as caldto.
        /// </summary>
        public ComCalculateConfig GetComCalculateConfig(string bidSectionId)
        {
            return dal.GetComCalculateConfig(bidSectionId);
        }


        /// <summary>
        /// Changes caldto.input_value and the fields of the entries it keeps (price, score, pcl,
        /// jzj, zj_score, isPass and the Zwz fields). It returns only entries whose price is above
        /// zero, highest price first.
        /// </summary>
        public List<ComBidderEvalScoreDto> CalcPriceRankScore(ComprehensivePriceConfigDto config,ComCalculateConfig caldto,List<Model.Common.Technology> lstTechnology)
        {
            // Holds 1, which the lisan mode subtracts from a price ratio to turn it into a
            // percentage difference.
            decimal xs = decimal.One;
            // Entries with a null or non-positive price are dropped. Because of the descending
            // sort, index 0 holds the highest price and the last index the lowest.
            List<ComBidderEvalScoreDto> dts = caldto.tbrs.Where(c => c.price != null && c.price>0).OrderByDescending(c => c.price).ToList();
            //进行价格清零操作
            if (config.dfjs_num_yuliujin_check)
            {
                 // The deduction runs only when both amounts exist. Anything not above the
                 // deduction becomes 0; for example, with yuliujin 150 a price of 1000 becomes 850
                 // and a price of 100 becomes 0.
                 if (caldto.input_value != null && caldto.yuliujin != null)
                    {
                        caldto.input_value = caldto.input_value > caldto.yuliujin ? caldto.input_value - caldto.yuliujin : 0.0m;
                        dts.ForEach(c => c.price = c.price > caldto.yuliujin ? c.price - caldto.yuliujin : 0.0m);
                    }
            }
            //进行价格清零操作
            if (config.dfjs_num_zandingjia_check)
            {
                // This runs after the first deduction, so the two deductions add up: 1000 less 150
                // and then less 200 leaves 650.
                if (caldto.input_value != null && caldto.zandingjia != null)
                {
                    caldto.input_value = caldto.input_value > caldto.zandingjia ? caldto.input_value - caldto.zandingjia : 0.0m;
                    dts.ForEach(c => c.price = c.price > caldto.zandingjia ? c.price - caldto.zandingjia : 0.0m);
                }
            }
            //进行样本范围计算
            var sampleRange = config.ybsz_list;
            // This assigns a copy of the list, so a RemoveAt on the sample leaves dts as it is.
            // Both lists hold the same entry objects.
            var sampleRangecomputer = dts.ToList();
            // An unrecognised mode string leaves the sample as the full copy of dts.
            switch (sampleRange.simple_set_div)
            {
                // The three tiers are tested from the third down to the first, and only the first
                // tier that matches is applied.
                case "simple_number_container"://数量设置
                    if (dts.Count > 0)//投标人数量大于
                    {
                        // A tier applies when its checkbox is set, its threshold is positive and
                        // the number of bidders is above that threshold; with a threshold of 10
                        // and 12 bidders, tier 3 is used.
                        var isCondition = sampleRange.ybsz_num_if_three_check && sampleRange.ybsz_tbr_more_val3 > 0 && dts.Count > sampleRange.ybsz_tbr_more_val3;
                        if (isCondition)
                        {   if (sampleRange.ybsz_tbr_more_decrease_high_val3>0 &&dts.Count > sampleRange.ybsz_tbr_more_decrease_high_val3)
                                sampleRangecomputer = dts.OrderByDescending(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_high_val3).ToList();
                            if (sampleRange.ybsz_tbr_more_decrease_low_val3 > 0 && sampleRangecomputer.Count > sampleRange.ybsz_tbr_more_decrease_low_val3)
                                sampleRangecomputer = sampleRangecomputer.OrderBy(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_low_val3).ToList();
                        }
                        else if (sampleRange.ybsz_num_if_two_check && sampleRange.ybsz_tbr_more_val2 > 0 && dts.Count > sampleRange.ybsz_tbr_more_val2)
                        {
                            // Tier 2 trims the sample the same way, with its own counts.
                            if (sampleRange.ybsz_tbr_more_decrease_high_val2 > 0 && dts.Count > sampleRange.ybsz_tbr_more_decrease_high_val2)
                                sampleRangecomputer = dts.OrderByDescending(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_high_val2).ToList();
                            if (sampleRange.ybsz_tbr_more_decrease_low_val2 > 0 && sampleRangecomputer.Count > sampleRange.ybsz_tbr_more_decrease_low_val2)
                                sampleRangecomputer = sampleRangecomputer.OrderBy(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_low_val2).ToList();
                        }
                        else if (sampleRange.ybsz_num_if_one_check && sampleRange.ybsz_tbr_more_val > 0 && dts.Count > sampleRange.ybsz_tbr_more_val)
                        {
                            // Tier 1 trims the sample the same way, with its own counts.
                            if (sampleRange.ybsz_tbr_more_decrease_high_val > 0 && dts.Count > sampleRange.ybsz_tbr_more_decrease_high_val)
                                sampleRangecomputer = dts.OrderByDescending(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_high_val).ToList();
                            if (sampleRange.ybsz_tbr_more_decrease_low_val > 0 && sampleRangecomputer.Count > sampleRange.ybsz_tbr_more_decrease_low_val)
                                sampleRangecomputer = sampleRangecomputer.OrderBy(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_low_val).ToList();
                        }
                    }

                    break;
                // Compares the two lowest prices and the two highest prices, and once there are
                // more bidders than ybsz_ls_tbz_more_val it can give a fixed score to an outlier
                // and drop it from the sample.
                case "simple_lisan_container":
                    if (dts.Count > sampleRange.ybsz_ls_tbz_more_val)
                    {
                        // Despite their names, maxV and maxV2 hold the lowest and second-lowest
                        // prices, and minV and minV2 the second-highest and highest, because dts
                        // is sorted from high to low.
                        var maxV = dts[dts.Count - 1].price;
                        var maxV2 = dts[dts.Count - 2].price;
                        var minV = dts[1].price;
                        var minV2 = dts[0].price;
                        var ratio = maxV / maxV2;
                        // (ratio - 1) * 1000 / 10 is the percentage difference; a lowest price of
                        // 95 against a second-lowest of 100 gives -5.
                        var v2 = (ratio - xs) * 1000 / 10;
                        // When the threshold is reached, the lowest-priced entry receives
                        // ybsz_ls_final_max_score.
                        if (v2 >= sampleRange.ybsz_ls_more_num)
                        {
                            dts[dts.Count - 1].score = sampleRange.ybsz_ls_final_max_score;
                            // The sample is a copy, so dts keeps this entry and its score. The
                            // removal at index 0 below takes the highest price from the sample.
                            sampleRangecomputer.RemoveAt(dts.Count - 1);
                        }
                        // The same percentage is taken for the second-highest price over the
                        // highest and compared with ybsz_ls_less_num.
                        ratio = minV / minV2;
                        v2 = (ratio - xs) * 1000 / 10;
                        if (v2 >= sampleRange.ybsz_ls_less_num)
                        {
                            // The score_lineb, score_price and score_priceB modes later assign
                            // item.score to every entry of dts, so these fixed scores last only
                            // under the zwz mode or an unknown mode.
                            dts[0].score = sampleRange.ybsz_ls_final_min_score;
                            sampleRangecomputer.RemoveAt(0);
                        }

                    }
                    break;
                // Adds up technical scores for each sampled bidder and keeps either the best N or
                // those above a threshold.
                case "simple_sort_container":
                    if (sampleRange.ybsz_px_pfbz_select != null && sampleRange.ybsz_px_pfbz_select.Count > 0)
                    {
                        //计算最终评分
                        sampleRangecomputer.ForEach(c => {
                            // Takes the technology groups whose name is in the selection and adds
                            // up, per group, the score strings of the items whose id equals the
                            // bidder's id. decimal.Parse throws FormatException when a score is
                            // not a number.
                            var selectedItems = lstTechnology.Where(d => sampleRange.ybsz_px_pfbz_select.Contains(d.name)).ToList();
                            foreach (var item in selectedItems)
                            {
                                // The += adds onto whatever zj_score the entry already holds.
                                c.zj_score += item.item.Where(s => s.id == c.id).Sum(s => decimal.Parse(s.score)); ;
                            }
                        });
                        // Value 0 keeps the top ybsz_px_pre_count_val entries by zj_score, value 1
                        // keeps entries strictly above ybsz_px_more_val, and any other value
                        // leaves the sample as it is.
                        if (sampleRange.ybsz_px_select == 0)
                        {
                            sampleRangecomputer = sampleRangecomputer.OrderByDescending(c => c.zj_score).Take(sampleRange.ybsz_px_pre_count_val).ToList();
                        }
                        else if (sampleRange.ybsz_px_select == 1)
                            sampleRangecomputer = sampleRangecomputer.Where(c => c.zj_score > sampleRange.ybsz_px_more_val).ToList();
                    }
                    break;
                // Works like the quantity mode but without checkboxes or positive-value checks.
                // Tiers are tested 3, 2, then 1 against their count thresholds, and only the first
                // one exceeded is applied.
                case "simple_xiafu_container":
                    if (dts.Count > sampleRange.ybsz_tbr_more_val3_1)
                    {
                        // A drop count of 0 still passes the check whenever bidders exist, in
                        // which case Skip(0) keeps every entry.
                        if (dts.Count > sampleRange.ybsz_tbr_more_decrease_high_val3_1)
                            sampleRangecomputer = dts.OrderByDescending(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_high_val3_1).ToList();
                        if (sampleRangecomputer.Count > sampleRange.ybsz_tbr_more_decrease_low_val3_1)
                            sampleRangecomputer = sampleRangecomputer.OrderBy(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_low_val3_1).ToList();
                    }
                    else if (dts.Count > sampleRange.ybsz_tbr_more_val2_1)
                    {
                        if (dts.Count > sampleRange.ybsz_tbr_more_decrease_high_val2_1)
                            sampleRangecomputer = dts.OrderByDescending(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_high_val2_1).ToList();
                        if (sampleRangecomputer.Count > sampleRange.ybsz_tbr_more_decrease_low_val2_1)
                            sampleRangecomputer = sampleRangecomputer.OrderBy(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_low_val2_1).ToList();
                    }
                    else if (dts.Count > sampleRange.ybsz_tbr_more_val_1)
                    {
                        if (dts.Count > sampleRange.ybsz_tbr_more_decrease_high_val_1)
                            sampleRangecomputer = dts.OrderByDescending(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_high_val_1).ToList();
                        if (sampleRangecomputer.Count > sampleRange.ybsz_tbr_more_decrease_low_val_1)
                            sampleRangecomputer = sampleRangecomputer.OrderBy(c => c.price).Skip(sampleRange.ybsz_tbr_more_decrease_low_val_1).ToList();
                    }
                    break;
                default:
                    break;
            }
            // Writes the narrowed sample as JSON to the log before the reference price is worked
            // out.
            LogHelper.Write($"排名计算结果\r\n样本范围：{JsonConvert.SerializeObject(sampleRangecomputer)}", EnumLogLevel.Info);

            // The trimming and sorting steps can leave the sample in ascending price or score
            // order; this re-sort makes the last index the lowest price again for the
            // reference-price rules.
            sampleRangecomputer = sampleRangecomputer.OrderByDescending(c => c.price).ToList();
            //进行基准价计算
            decimal markPrice = 0.0m;
            var jzjc = config.jzj_obj;

            // markPrice stays 0 when the mode string or a sub-option is not recognised.
            switch (jzjc.jzj_set_div)
            {
                case "jzj_price_container":
                    // 0 takes the lowest sampled price, 1 the second lowest and 2 the highest;
                    // indexing an empty sample, or a one-entry sample for option 1, throws
                    // ArgumentOutOfRangeException.
                    switch (jzjc.price_value)
                    {
                        case 0:
                            markPrice = sampleRangecomputer[sampleRangecomputer.Count-1].price.Value;
                            break;
                        case 1:
                            markPrice = sampleRangecomputer[sampleRangecomputer.Count - 2].price.Value;
                            break;
                        case 2:
                            markPrice = sampleRangecomputer[0].price.Value;
                            break;
                        default:
                            break;
                    }
                    break;
                case "jzj_number_container":
                    // When the lowest-price rule is enabled and no more than sspj_jzj_zdj_val
                    // sampled entries have isPass == 1, the lowest price is used instead of an
                    // average.
                    if (jzjc.sspj_jzj_zdj_select && sampleRangecomputer.Count(c => c.isPass == 1) <= jzjc.sspj_jzj_zdj_val)
                    {
                        //降序处理最低价
                        markPrice = sampleRangecomputer[sampleRangecomputer.Count - 1].price.Value;
                    }
                    else if (jzjc.sspj_k_select)
                    {
                        // For example, sampled prices 100, 110 and 120 average 110, and with
                        // sspj_k 0.95 markPrice is 104.5.
                        markPrice = jzjc.sspj_k * sampleRangecomputer.Average(c => c.price.Value);
                    }
                    else
                    {
                        markPrice = sampleRangecomputer.Average(c => c.price.Value);
                    }

                    break;
                case "jzj_jq_container":
                    // k and r default to 1, so when their checkboxes are off they leave the
                    // formula unscaled.
                    var k = decimal.One;
                    var r = decimal.One;
                    decimal val1 = 0;
                    decimal val2 = 0;
                    if (jzjc.jqpj_k_select)
                    {
                        k = jzjc.jzj_jq_k;
                    }
                    // Each operand comes from its own selector: 0 means the sample average, 1
                    // means caldto.input_value after any deductions, and 2 means the lowest
                    // sampled price. Any other value leaves the operand at 0.
                    if (jzjc.jzj_jq_val_first == 0)
                    {
                        val1 = sampleRangecomputer.Average(c => c.price.Value);
                    }
                    else if (jzjc.jzj_jq_val_first == 1)
                    {
                        val1 = caldto.input_value.Value;
                    }
                    else if (jzjc.jzj_jq_val_first == 2)
                    {
                        val1 = sampleRangecomputer[sampleRangecomputer.Count - 1].price.Value;
                    }
                    if (jzjc.jzj_jq_val_second == 0)
                    {
                        val2 = sampleRangecomputer.Average(c => c.price.Value);
                    }
                    else if (jzjc.jzj_jq_val_second == 1)
                    {
                        val2 = caldto.input_value.Value;
                    }
                    else if (jzjc.jzj_jq_val_second == 2)
                    {
                        val2 = sampleRangecomputer[sampleRangecomputer.Count - 1].price.Value;
                    }
                    if (jzjc.jqpj_r_select)
                    {
                        r = jzjc.jzj_jq_r;
                        // This is a weighted blend: with val1 100, val2 90, k 0.9 and r 0.6 the
                        // result is 54 + 36 = 90.
                        markPrice = val1 * k * r + val2 * (decimal.One - r);
                    }
                    else
                        markPrice = val1 * k + val2;

                    break;
                case "jzj_input":
                    // The reference price is entered directly and does not depend on the sample.
                    markPrice = jzjc.jzj_input_value;
                    break;
                default:
                    break;
            }
            // decimal Math.Round rounds halves to even by default, so 104.525 rounded to 2 places
            // gives 104.52.
            markPrice = Math.Round(markPrice, jzjc.xs_count);
            var score = config.score_obj;
            // Every mode here works on all of dts, not only on the sample.
            switch (score.score_set_div)
            {
                case "score_lineb_container"://B值

                    foreach (var item in dts)
                    {
                        // With option 0, pcl is the percentage deviation from markPrice; otherwise
                        // it is the plain difference. A price of 1050 against 1000 gives 5 with
                        // option 0 and 50 otherwise.
                        decimal pcl = score.score_zxb_pcl_select == 0 ? (item.price.Value - markPrice) * 100 / markPrice : item.price.Value - markPrice;
                        item.pcl = pcl;
                        item.jzj = markPrice;
                        //基础分
                        decimal v1 = score.pcl_zero_number_val;
                        if (item.pcl == 0)
                        {
                            v1 = score.pcl_zero_number_val;
                        }
                        // Above pcl_zero_define_val, each pcl_add_number_val of extra deviation
                        // moves the base by pcl_score_decrease_val, down when b1 is 1 and up
                        // otherwise. With base 100, threshold 0, step 1, amount 2 and pcl 5, b1 =
                        // 1 gives 90.
                        if (pcl > score.pcl_zero_define_val && score.pcl_add_number_val != 0.0m)
                        {
                            v1 =score.pcl_zero_number_val  +( score.score_kou_or_jia_b1 == 1 ? -1 : 1) *( pcl - score.pcl_zero_define_val) / score.pcl_add_number_val * score.pcl_score_decrease_val;
                            // limit1 caps the score from above when b1 is 2 and sets a floor when
                            // b1 is 1.
                            if (score.score_kou_or_jia_b1 == 2 && v1 > score.pcl_score_limit1_val)
                                v1 = score.pcl_score_limit1_val;
                            else if (score.score_kou_or_jia_b1 == 1 && v1 < score.pcl_score_limit1_val)
                                v1 = score.pcl_score_limit1_val;
                        }
                        // Below minus pcl_zero_define_val2 the same stepping applies to the
                        // absolute deviation, using the b2 direction and limit2.
                        if (pcl < -1 * score.pcl_zero_define_val2 && score.pcl_score_decrease_step_val != 0.0m)
                        {
                            v1 = score.pcl_zero_number_val +( score.score_kou_or_jia_b2 == 1 ? -1 : 1) *( Math.Abs(pcl) - score.pcl_zero_define_val2) / score.pcl_score_decrease_step_val * score.pcl_score_increase_val;
                            if (score.score_kou_or_jia_b2 == 2 && v1 > score.pcl_score_limit2_val)
                                v1 = score.pcl_score_limit2_val;
                            else if (score.score_kou_or_jia_b2 == 1 && v1 < score.pcl_score_limit2_val)
                                v1 = score.pcl_score_limit2_val;
                        }
                        item.score = Math.Round(v1, score.xs_count);
                    }
                    break;
                case "score_price_container":
                    // With option 0, a price under markPrice scores above total_score: markPrice
                    // 100, price 125 and total 100 give 80. With option 1 the ratio is turned
                    // round. Both results are floored at min_number_val.
                    if (score.score_xjb_pcl_select == 0)
                    {
                        foreach (var item in dts)
                        {
                            decimal pcl = markPrice / item.price.Value * caldto.total_score;
                            if (pcl < score.min_number_val)
                            {
                                pcl =score.min_number_val;
                            }
                            item.score = Math.Round(pcl, score.xs_count);
                        }
                    }
                    else if(score.score_xjb_pcl_select == 1)
                    {
                        foreach (var item in dts)
                        {
                            decimal pcl = item.price.Value / markPrice * caldto.total_score;
                            if (pcl < score.min_number_val)
                            {
                                pcl = score.min_number_val;
                            }
                            item.score = Math.Round(pcl, score.xs_count);
                        }
                    }
                    break;
                case "score_priceB_container"://价格标分
                    // dts[0] holds the highest price and the last entry the lowest. With lowest
                    // 80, highest 120, a price of 100, total 100 and JZ 10 the score is 95. If all
                    // prices are equal, the decimal division throws DivideByZeroException.
                    var maxPrice = dts[0].price.Value;
                    var maxPrice2 = dts[dts.Count - 1].price.Value;
                    foreach (var item in dts)
                    {
                        decimal pcl = caldto.total_score - (item.price.Value - maxPrice2) / (maxPrice - maxPrice2) * score.JZ_number_val;
                        item.score = Math.Round(pcl, score.xs_count);
                    }
                    break;
                case "score_zwz_containerscore_zwz_item":
                    // Group A holds the prices within 10% of markPrice, and the two C lists hold
                    // the prices above and below that band.
                    var lstPriceAvg = dts.Where(c => c.price <= markPrice * (decimal)1.1 && c.price >= markPrice * (decimal)0.9).Select(c=>c.price.Value).ToList();//A组
                    var lstPriceC1s = dts.Where(c => c.price > markPrice * (decimal)1.1).Select(c => c.price.Value).ToList();//C组（高于基准价10%的报价）
                    var lstPriceC2s = dts.Where(c => c.price < markPrice * (decimal)0.9).Select(c => c.price.Value).ToList();//C组（低于基准价10%的报价）

                    decimal baseValue = caldto.input_value.Value;
                    decimal v2 = decimal.One;
                    // Each non-empty C group is reduced to its average and added as a single
                    // value, so outliers count once for each side.
                    if (lstPriceC1s.Count > 0)//C1组价格样本组
                    {
                        lstPriceAvg.Add(lstPriceC1s.Average(c => c));//取平均值

                    }
                    if (lstPriceC2s.Count > 0)//C2组价格样本组
                    {
                        lstPriceAvg.Add(lstPriceC2s.Average(c => c));//取平均值
                    }
                    // Takes the median of the merged values: 95, 100, 105 plus a C1 average of 130
                    // gives an even count and therefore (100 + 105) / 2 = 102.5.
                    lstPriceAvg = lstPriceAvg.OrderBy(c => c).ToList();
                    if(lstPriceAvg.Count % 2 == 0)
                    {
                        baseValue = lstPriceAvg[lstPriceAvg.Count / 2] * (decimal)0.5 + lstPriceAvg[(lstPriceAvg.Count / 2) - 1] * (decimal)0.5;
                    }
                    else
                    {
                        baseValue = lstPriceAvg[(lstPriceAvg.Count - 1) / 2];
                    }

                    // The ratio of the median to caldto.input_value chooses the coefficient; 102.5
                    // / 120 is about 0.854, which selects 0.955.
                    decimal dclV = baseValue / caldto.input_value.Value;
                    if(dclV > (decimal)0.9)
                    {
                        v2 = (decimal)0.95;
                    }
                    else if(dclV > (decimal)0.85 && dclV <= (decimal)0.9)
                    {
                        v2 = (decimal)0.955;
                    }
                    else if (dclV > (decimal)0.8 && dclV <= (decimal)0.85)
                    {
                        v2 = (decimal)0.96;
                    }
                    else if (dclV > (decimal)0.75 && dclV <= (decimal)0.8)
                    {
                        v2 = (decimal)0.965;
                    }
                    else if (dclV <= (decimal)0.75)
                    {
                        v2 = (decimal)0.97;
                    }

                    //占位值
                    dclV=  baseValue * v2;

                    // The threshold is the median times the coefficient, 102.5 * 0.955 = 97.8875
                    // in the example. Cheaper entries get isPass 0, others keep their isPass, and
                    // no score is assigned.
                    foreach (var item in dts)
                    {
                        if(dclV > item.price)
                        {
                            item.isPass = 0;
                        }
                        item.ZwzValue = dclV;
                        item.ZwzPrice = baseValue;
                        item.CValue = v2;
                    }

                    break;
                default:
                    break;
            }
            // Logs the final entries and the rounded reference price so a result can be traced.
            LogHelper.Write($"排名计算结果\r\n模块：{JsonConvert.SerializeObject(dts)}\r\n基准价：{markPrice}", EnumLogLevel.Info);

            return dts;
        }

        /// <summary>
        /// Ignores dto and always returns null.
        /// </summary>
        public QueryDTO.BiddingPriceRankDto GetBiddingPriceRank(BiddingBidderPriceDto dto)
        {
            return null;
        }

        /// <summary>
        /// Ignores dto and always returns null.
        /// </summary>
        public List<QueryDTO.BiddingPriceRankDto> GetBiddingPriceRankByMeet(BiddingBidderPriceDto dto)
        {
            return null;
        }

        public List<QueryDTO.BiddingPriceRankDto> GetAgainPriceRank(string bidSectionID)
        { 
            return dal.GetAgainPriceRank(bidSectionID); 
        }

        /// <summary>
        /// Saves the re-ranked list through dal and returns its success flag.
        /// </summary>
        public bool SaveAgainPriceRank(List<QueryDTO.BiddingPriceRankDto> list)
        {
            return dal.SaveAgainPriceRank(list);
        }
    }
}
