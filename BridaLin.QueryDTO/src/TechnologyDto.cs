/*
 * Identifies one technology-evaluation entry by bidder, item, expert, section and step, with a
 * state, a level and a committee type.
 */
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class TechnologyDto
    {
        public string bidderid { get; set; }

        public string itemid { get; set; }

        public string experter { get; set; }

        public string id { get; set; }

        public int state { get; set; }

        public string setionid { get; set; }

        public string stepid { get; set; }
        public string creator { get; set; }
        public int maxlevel { get; set; }

        /// <summary>
        /// isMax and maxlevel are independent fields, and nothing here keeps them consistent.
        /// </summary>
        public bool isMax { get; set; }
        public int committeeType { get; set; }
    }
}
