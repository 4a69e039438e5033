/*
 * A plain record tying a brand name to a step, field, list, expert and technology item, with its
 * class kept both as a number and as a display name, plus two decimal scores.
 */
namespace BridaLin.Model
{
    /// <summary>
    /// 品牌分级
    /// </summary>
    public class BrandClassifyModel
    {
        public string ID { get; set; }
        public string StepID { get; set; }
        public string FieldID { get; set; }
        public string ListID { get; set; }
        public string ExpertID { get; set; }
        public string BrandName { get; set; }
        /// <summary>
        /// Classify and ClassifyName are separate properties, and nothing here keeps the number and
        /// the text in step.
        /// </summary>
        public int Classify { get; set; }
        public string ClassifyName { get; set; }
        public decimal Score { get; set; }
        public decimal TotalScore { get; set; }
        public string TechnologyItemID { get; set; }
    }
}
