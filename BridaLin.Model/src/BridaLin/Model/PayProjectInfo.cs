/*
 * Carries a project's number, name, opening date and bid end date, all kept as strings.
 */
namespace BridaLin.Model
{
    public class PayProjectInfo
    {
        public string ProjectNumber { get; set; }
        public string ProjectName { get; set; }
        public string OpenDate { get; set; }
        public string BidEndDate { get; set; }
    }
}
