/*
 * Identifies a report request by section ID and stage number.
 */
namespace BridaLin.QueryDTO
{
    public class BidReportDto
    {
        public string sectionId { get; set; }
        public int stagenum { get; set; }
    }
}
