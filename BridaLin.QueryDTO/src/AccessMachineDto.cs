/*
 * Combines paging fields and a total count with an IsEnable int flag and an optional date range.
 */
using System;

namespace BridaLin.QueryDTO
{
    public class AccessMachineDto
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int TotalNum { get; set; }
        public int IsEnable { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
