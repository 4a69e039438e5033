/*
 * Pairs a user name with a key code, both as strings.
 */
namespace BridaLin.Model
{
    public class queryUserOnlineStatus
    {
        public string userName { set; get; }
        public string keyCode { set; get; }
    }
}
