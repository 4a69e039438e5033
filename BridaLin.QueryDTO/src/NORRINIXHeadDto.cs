/*
 * Holds three levels of a coded value (main, sub and relation), each as an int number with English
 * and Chinese text.
 */
namespace BridaLin.QueryDTO
{
    public class NORRINIXHeadDto
    {
        public int DataNo { get; set; }
        public string DataEn { get; set; }
        public string DataCn { get; set; }
        public int DataSubNo { get; set; }
        public string DataSubEn { get; set; }
        public string DataSubCn { get; set;}
        public int DataRelationNo { get; set; }
        public string DataRelationEn { get; set; }
        public string DataRelationCn { get; set; }
    }
}
