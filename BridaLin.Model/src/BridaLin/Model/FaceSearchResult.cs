/*
 * Nested shape of a face-search reply. FaceSearchResult carries error and log fields plus a
 * SearchResult, whose user_list holds the SearchInfo matches.
 */
using System.Collections.Generic;

namespace BridaLin.Model
{
    public class FaceSearchResult
    {
        public int error_code { get; set; }
        public string error_msg { get; set; }
        public string log_id { get; set; }
        public string timestamp { get; set; }
        public string cached { get; set; }
        public SearchResult result { get; set; }
    }
    public class SearchResult
    {
        public string face_token { get; set; }
        public List<SearchInfo> user_list { get; set; }
    }
    public class SearchInfo
    {
        public string group_id { get; set; }
        public string user_id { get; set; }
        public string user_info { get; set; }
        /// <summary>
        /// A double per match, read as-is with no range enforced here.
        /// </summary>
        public double score { get; set; }
    }
}
