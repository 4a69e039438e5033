/*
 * Carries an integer room id and user field type, plus string user field value, operator,
 * appBackNotify and keyCode values.
 */
namespace BridaLin.Model
{
    public class kickOutRoomUsers
    {
        public int roomId { get; set; }
        public int userFieldType { get; set; }
        public string userFieldValue { get; set; }
        public string Operator { get; set; }
        public string appBackNotify { get; set; }
        public string keyCode { get; set; }
    }
}
