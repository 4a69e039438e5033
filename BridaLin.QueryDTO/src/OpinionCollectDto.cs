/*
 * Holds one collected opinion entirely as strings, including IsWhole and KbDate, so any flag or
 * date must be parsed by the reader.
 */
namespace BridaLin.QueryDTO
{
    public class OpinionCollectDto
    {
        public string MethodCode { get; set; }
        public string MethodName { get; set; }
        public string TendProjectNo { get; set; }
        public string IsWhole { get; set; }
        public string ByDept { get; set; }
        public string ByMan { get; set; }
        public string sType { get; set; }
        public string Suggest { get; set; }
        public string KbDate { get; set; }
    }
}
