namespace BridaLin.Model
{
    /// <summary>
    /// Parameters for one price evaluation run: calculation values plus the shortlist rules.
    /// </summary>
    public class PriceEvalParamDto
    {
        /// <summary>
        /// 计算参数
        /// </summary>
        public PriceEvalModel EvalModel { get; set; }

        /// <summary>
        /// 入围参数
        /// </summary>
        public SceeningBidderModel SceeningModel { get; set; }
    }
}
