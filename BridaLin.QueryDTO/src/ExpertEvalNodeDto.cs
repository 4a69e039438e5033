namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Links one expert to one node. sortNum opens evaluation from the largest value down, so a
    /// node with 3 opens before one with 1.
    /// </summary>
    public class ExpertEvalNodeDto
    {
        public string nodeid { get; set; }
        public string experterid { get; set; }
        public string bidid { get; set; }

        /// <summary>
        /// 排序 由大到小开启评标
        /// </summary>
        public int sortNum { get; set; }

        /// <summary>
        /// 为了政采的问题
        /// </summary>
        public int CommitteeType { get; set; }

        /// <summary>
        /// 为了政采的问题
        /// </summary>
        public bool IsGovPur { get; set; }
    }
}
