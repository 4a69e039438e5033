/*
 * Holds filter settings: a type, a value, an optional top count and score, and a string list.
 */
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    public class ReasonableLowestPricemModel
    {
        public string FilterType { get; set; }

        public int Value { get; set; }

        public int? TopNumber { get; set; }

        public int? Score { get; set; }

        /// <summary>
        /// Initialized at construction, so it is never null unless reassigned.
        /// </summary>
        public List<string> TechnologyArray = new List<string>();
    }
}
