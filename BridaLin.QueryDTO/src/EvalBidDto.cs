/*
 * Carries the inputs of an evaluation-result request: section, stage, method, step, node and
 * expert identifiers, along with the loaded method, step list and section view models.
 */
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class EvalBidDto
    {
        /// <summary>
        /// 这个ID，根据后面公用的标识符来判断
        /// </summary>
        public string id { get; set; }
        public int state { get; set; }
        public string sectionid { get; set; }
        public int stagenum { get; set; }
        public string methodid { get; set; }
        /// <summary>
        /// Holds the evaluation result view models passed with the request, and is null until
        /// assigned.
        /// </summary>
        public List<EvalBidResultVM> lsevalbidresultvm { get; set; }
        public string stepid { get; set; }
        public string creater { get; set; }
        public EvalMethodType methodType { get; set; }
        public bool includepassbidder { get; set; }
        public string nodeID { get; set; }
        public string experterID { get; set; }
        /// <summary>
        /// A plain int with no range check; it is 0 when the sender omits it.
        /// </summary>
        public int maxlevel { get; set; }
        public EvalMethodVM method { get; set; }

        public List<EvalStepVM> stepList { get; set; }

        public BidSectionVM bidSection { get; set; }
    }
}
