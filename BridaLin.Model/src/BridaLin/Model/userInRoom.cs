/*
 * Carries a room id, user name and key code as strings.
 */
namespace BridaLin.Model
{
    public class userInRoom
    {
        public string roomId { set; get; }
        public string userName { set; get; }
        public string keyCode { set; get; }
    }
}
