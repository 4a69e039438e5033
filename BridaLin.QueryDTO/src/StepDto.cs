/*
 * Identifies a step context by step, bidder, expert and section IDs, together with a number and a
 * field ID.
 */
namespace BridaLin.QueryDTO
{
    public class StepDto
    {
        public string stepid { get; set; }
        public string bidderid { get; set; }
        public string experterid { get; set; }
        public string sectionid { get; set; }
        public int num { get; set; }
        /// <summary>
        /// 为了获取签字附件
        /// </summary>
        public string fieldid { get; set; }
    }
}
