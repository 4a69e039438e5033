/*
 * Carries a room id, current page, page size and key code, all kept as strings.
 */
namespace BridaLin.Model
{
    public class queryCurUserinfoPage
    {
        public string roomId { set; get; }
        public string currPage { set; get; }
        public string pageSize { set; get; }
        public string keyCode { set; get; }
    }
}
