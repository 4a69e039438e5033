using System.Collections.Generic;

/// <summary>
/// 综合价格配置界面传值
/// </summary>
namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Whole comprehensive-price form posted from the configuration page: sample rules, base price
    /// rules and scoring rules.
    /// </summary>
    public class ComprehensivePriceConfigDto
    {
        public ComSampleConfigDto ybsz_list { get; set; }
        public ComStandardPriceConfigDto jzj_obj { get; set; }
        public ComScoreConfigDto score_obj { get; set; }

        /// <summary>
        /// Toggles whether reserve sums and provisional sums are part of the scoring price;
        /// ComCalculateConfig carries the matching amounts.
        /// </summary>
        public bool dfjs_num_yuliujin_check { get; set; }
        public bool dfjs_num_zandingjia_check { get; set; }
    }

    /// <summary>
    /// 样本确定DTO
    /// </summary>
    public class ComSampleConfigDto
    {
        /// <summary>
        /// 大于该数量可以参与得分
        /// </summary>
        public string simple_set_div { get; set; }
        // 1
        public bool ybsz_num_if_one_check { get; set; }
        /// <summary>
        /// 当小于等于该数量时，其投标报价即为最后报价
        /// </summary>
        public int ybsz_tbr_more_val { get; set; }
        /// <summary>
        /// 不得低于其报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_high_val { get; set; }
        /// <summary>
        /// 不得低于其报价的，并且不得低于本次开标单节点的最低报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_low_val { get; set; }

        //2
        public bool ybsz_num_if_two_check { get; set; }
        /// <summary>
        /// 当小于等于该数量时，其投标报价即为最后报价
        /// </summary>
        public int ybsz_tbr_more_val2 { get; set; }
        /// <summary>
        /// 不得低于其报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_high_val2 { get; set; }
        /// <summary>
        /// 不得低于其报价的，并且不得低于本次开标单节点的最低报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_low_val2 { get; set; }
        //3
        public bool ybsz_num_if_three_check { get; set; }
        /// <summary>
        /// 当小于等于该数量时，其投标报价即为最后报价
        /// </summary>
        public int ybsz_tbr_more_val3 { get; set; }
        /// <summary>
        /// 不得低于其报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_high_val3 { get; set; }
        /// <summary>
        /// 不得低于其报价的，并且不得低于本次开标单节点的最低报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_low_val3 { get; set; }

        /// <summary>
        /// 当投标人超过该数量时
        /// </summary>
        public int ybsz_ls_tbz_more_val { get; set; }
        /// <summary>
        /// 大于最低报价，得分不得超过该投标报价的百分之值
        /// </summary>
        public decimal ybsz_ls_more_num { get; set; }
        /// <summary>
        /// 大于最低报价的该比例的投标人最高得分
        /// </summary>
        public int ybsz_ls_final_max_score { get; set; }

        /// <summary>
        /// 小于最低报价，得分不得超过该投标报价的百分之值
        /// </summary>
        public decimal ybsz_ls_less_num { get; set; }


        /// <summary>
        /// 小于最低报价的该比例的投标人最高得分
        /// </summary>
        public int ybsz_ls_final_min_score { get; set; }

        /// <summary>
        /// 排序保障来料质优的投标人
        /// </summary>
        public List<string> ybsz_px_pfbz_select { get; set; }//0未勾选 1勾选
        /// <summary>
        /// 排序保障1 未投标单位 2 反垄断
        /// </summary>
        public int ybsz_px_select { get; set; }// 1代表未投标单位  2代表反垄断
        /// <summary>
        /// 未投标单位投标价的
        /// </summary>
        public int ybsz_px_pre_count_val { get; set; }
        /// <summary>
        /// 超过单位
        /// </summary>
        public int ybsz_px_more_val { get; set; }

        //2.2
        /// <summary>
        /// 投标人少于
        /// </summary>
        public int ybsz_tbr_xfl_val { get; set; }
        /// <summary>
        /// 投标人数量
        /// </summary>
        public int ybsz_tbr_random_val { get; set; }
        //1
        public int ybsz_tbr_more_val_1 { get; set; }

        /// <summary>
        /// 不得低于其报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_high_val_1 { get; set; }
        /// <summary>
        /// 不得低于其报价的，并且不得低于本次开标单节点的最低报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_low_val_1 { get; set; }

        //2
        /// <summary>
        /// 当小于等于该数量时，其投标报价即为最后报价
        /// </summary>
        public int ybsz_tbr_more_val2_1 { get; set; }
        /// <summary>
        /// 不得低于其报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_high_val2_1 { get; set; }
        /// <summary>
        /// 不得低于其报价的，并且不得低于本次开标单节点的最低报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_low_val2_1 { get; set; }
        //3
        /// <summary>
        /// 当小于等于该数量时，其投标报价即为最后报价
        /// </summary>
        public int ybsz_tbr_more_val3_1 { get; set; }
        /// <summary>
        /// 不得低于其报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_high_val3_1 { get; set; }
        /// <summary>
        /// 不得低于其报价的，并且不得低于本次开标单节点的最低报价的
        /// </summary>
        public int ybsz_tbr_more_decrease_low_val3_1 { get; set; }
    }

    /// <summary>
    /// 标准价确定配置DTO
    /// </summary>
    public class ComStandardPriceConfigDto
    {
        /// <summary>
        /// 保留小数位数
        /// </summary>
        public int xs_count { get; set; } = 2;
        /// <summary>
        /// 投标文件查看 0投标人评标不能看到自己的报价,非实名评标,1投标人评标看到自己的报价,实名评标
        /// </summary>
        public string jzj_set_div { get; set; }
        /// <summary>
        /// 价格取值
        /// </summary>
        public int price_value { get; set; }
        /// <summary>
        /// 商数平均
        /// </summary>
        public bool sspj_k_select { get; set; }
        /// <summary>
        /// 商数
        /// </summary>
        public decimal sspj_k { get; set; }
        /// <summary>
        /// 商数平均K值为
        /// </summary>
        public bool sspj_jzj_zdj_select { get; set; }
        /// <summary>
        /// 商数平均K值为
        /// </summary>
        public int sspj_jzj_zdj_val { get; set; }
        /// <summary>
        /// 均衡价法与修正均衡价法
        /// </summary>
        public int jzj_jq_val_first { get; set; }

        /// <summary>
        /// 均衡价法与修正均衡价法第二个
        /// - 一般适用于设置有限制最高投标限价的分数段，最高投标限价的分数仍按招标文件的规定确定。
        /// </summary>
        public int jzj_jq_val_second { get; set; }
        /// <summary>
        /// 均衡价法K值选择
        /// </summary>
        public bool jqpj_k_select { get; set; }
        /// <summary>
        /// 均衡价法k值范围
        /// </summary>
        public decimal jzj_jq_k { get; set; }
        /// <summary>
        /// 均衡价法修正系数 范围 选择框
        /// </summary>
        public bool jqpj_r_select { get; set; }
        /// <summary>
        /// 均衡价法修正系数
        /// </summary>
        public decimal jzj_jq_r { get; set; }

        /// <summary>
        /// 自定义值
        /// </summary>
        public decimal jzj_input_value { get; set; }
    }

    /// <summary>
    /// 得分方法确定选项
    /// </summary>
    public class ComScoreConfigDto
    {
        /// <summary>
        /// 保留小数位数
        /// </summary>
        public int xs_count { get; set; } = 2;

        /// <summary>
        /// 投标文件查看 0投标人评标不能看到自己的报价,非实名评标,1投标人评标看到自己的报价,实名评标
        /// </summary>
        public string score_set_div { get; set; }
        /// <summary>
        /// 计算方法选择 因为radio选择 0插值法 1绝对值法
        /// </summary>
        public int score_zxb_pcl_select { get; set; }
        /// <summary>
        /// 插值法 偏差零值 偏差为0的得分为
        /// </summary>
        public decimal pcl_zero_number_val { get; set; }
        /// <summary>
        /// 插值法 偏差线 偏差-绝对值
        /// </summary>
        public decimal pcl_zero_define_val { get; set; }
        /// <summary>
        /// 插值法+- b1
        /// </summary>
        public int score_add_or_decrase_b1 { get; set; }
        /// <summary>
        /// 插值法增加扣除分数绝对值
        /// </summary>
        public decimal pcl_add_number_val { get; set; }
        /// <summary>
        /// 插值法增加分扣分选择分数中的扣or加
        /// </summary>
        public int score_kou_or_jia_b1 { get; set; }
        /// <summary>
        /// 插值法扣or加分数
        /// </summary>
        public decimal pcl_score_decrease_val { get; set; }
        /// <summary>
        /// 插值法扣or加分限值b1
        /// </summary>
        public decimal pcl_score_limit1_val { get; set; }
        /// <summary>
        /// 偏差界限b2
        /// </summary>
        public decimal pcl_zero_define_val2 { get; set; }
        /// <summary>
        /// b2 +-1
        /// </summary>
        public int score_add_or_decrase_b2 { get; set; }
        /// <summary>
        /// 计算分数 减系数
        /// </summary>
        public decimal pcl_score_decrease_step_val { get; set; }
        /// <summary>
        /// b2扣or加分1
        /// </summary>
        public int score_kou_or_jia_b2 { get; set; }
        /// <summary>
        /// b2扣or加分2
        /// </summary>
        public decimal pcl_score_increase_val { get; set; }
        /// <summary>
        /// b2限值
        /// </summary>
        public decimal pcl_score_limit2_val { get; set; }


        /// <summary>
        /// Radio code for the absolute value branch.
        /// </summary>
        public int score_xjb_pcl_select { get; set; }
        /// <summary>
        /// x绝对值方法x 最低值为
        /// </summary>
        public decimal min_number_val { get; set; }
        /// <summary>
        /// x绝对值方法 偏差界限 
        /// </summary>
        public decimal JZ_number_val { get; set; }
    }
}
