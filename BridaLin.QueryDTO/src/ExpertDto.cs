/*
 * Identifies an expert in a bid section, with a committee type and a government-procurement flag
 * for the query.
 */
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class ExpertDto
    {

        ///<summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        public int CommitteeType { get; set; }
        public string ExperterID { get; set; }
        /// <summary>
        /// 政采项目
        /// </summary>
        public bool IsGovPur { get; set; }

    }
}
