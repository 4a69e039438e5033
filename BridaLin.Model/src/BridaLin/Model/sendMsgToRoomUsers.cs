/*
 * Has the same fields as kickOutRoomUsers, but roomId and userFieldType are strings here rather
 * than ints.
 */
namespace BridaLin.Model
{
    public class sendMsgToRoomUsers
    {
        public string roomId { set; get; }
        public string userFieldType { set; get; }
        public string userFieldValue { set; get; }
        public string Operator { set; get; }
        public string appBackNotify { set; get; }
        public string keyCode { set; get; }
    }
}
