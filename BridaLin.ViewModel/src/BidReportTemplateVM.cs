using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// BidReportTemplateVM
    /// </summary>
    public class BidReportTemplateVM
    {
        /// <summary>
        /// 报告自动编号
        /// </summary>
        public int ReportID { get; set; }

        /// <summary>
        /// 报告名称,PDF，DOC,XLS生成的文件名称
        /// </summary>
        public string ReportName { get; set; }

        /// <summary>
        /// 报告类型 1 资格审查报告，2符合性审查报告，3技术评分汇总表，4商务评分汇总表，5商务少扣分汇总,6,中标人推荐报告， 7评标过程说明，8无特殊事项说明，9公示说明文件，10中标通知书，11中止通知书
        ///12流标说明 ,13方案讨论文件说明，14入围投标人情况说明书 ,15不中标原因说明表，16投标人报价情况表，17投标人商务偏离情况表（详细）18投标人技术偏离情况表（详细）19评标委员会签到表 20评标委员工作（值班）表21签收原始档
        ///案移交表22唱标记录表23初步评审结果表24投标人技术方案是作对比文件5.5.25回避声明表26监督申报表27清标报告28废标情况说明表29一次性评审报告30评分明细表31开评标情况说明表32否决投标的汇总表
        /// 33投标人是否提交了投标保证金汇总表34投标人资格，符合性审查结果汇总表35投标人是否提交了投标保证金一览表（单行），36投标人制造商一览表37投标报价一览表（唱标）38投标人报价开标提供文件汇总表39技术评分汇总表40，商务评分汇总表
        ///41评标情况公开表42评标报告一览表43投标保证金返还（没中标）44已中标投标人投标保证金返还统计45投标人得分汇总表46投标报价分析表，签到统计表，评标委员会成员资料范本库
        /// </summary>
        public int ReportType { get; set; }

        /// <summary>
        /// 自动加载模板，保存到正式数据表
        /// 1是外置模板
        /// 0是未用模板
        /// 2是报告编号自动加载
        /// </summary>
        public int IsUsing { get; set; }

        /// <summary>
        /// 模板设置的状态
        /// 已经设置是true
        /// 没有设置是false
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 路径显示，是名字+
        /// word 报告位置
        /// wordreport\wordmanage
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 组织
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 排序，保存表单模板——自动报告，向导模板——手动报告
        /// </summary>
        public int SortNum { get; set; }

        /// <summary>
        /// 选中状态
        /// </summary>
        public sbyte Selected { get; set; }
        public Nullable<int> ChapterType { get; set; }
        /// <summary>
        /// UI flag for unsaved changes; it is not written to the template.
        /// </summary>
        public bool IsSave { get; set; }
    }
}
