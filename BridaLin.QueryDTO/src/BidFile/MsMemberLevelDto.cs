/*
 * Describes a company's membership: a nullable IsMember, a level string, a nullable
 * MemberInvaidTime and an IsShowVip int.
 */
using System;

namespace BridaLin.QueryDTO.BidFile
{
    public class MsMemberLevelDto
    {
        public string CompanyName { get; set; }

        public int? IsMember { get; set; }

        public string MemberLevel { get; set; }

        public DateTime? MemberInvaidTime { get; set; }

        public int IsShowVip { get; set; }
    }
}
