/*
 * Holds a recommender's ID, name, email, phone and QQ, all strings that stay null until set.
 */

namespace BridaLin.QueryDTO.BidFile
{
    /// <summary>
    /// 供应商的推荐人
    /// </summary>
    public class SupplierRecommenderDto
    {
        public string RecommenderID { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string QQ { get; set; }
    }
}
