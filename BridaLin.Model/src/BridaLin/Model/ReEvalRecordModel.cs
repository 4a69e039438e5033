/*
 * Records an entry for a bid section that names a step and a current step, each by ID and name,
 * with a remark, the client IP and MAC, and the creator's ID and name and the time.
 */
using System;

namespace BridaLin.Model
{
    public class ReEvalRecordModel
    {

        public string ID { get; set; }
        public string BidSectionID { get; set; }
        public string StepID { get; set; }
        public string StepName { get; set; }
        public string CurrentStepID { get; set; }
        public string CurrentStepName { get; set; }
        public string Remark { get; set; }
        public string IP { get; set; }
        public string Mac { get; set; }
        public string Creator { get; set; }
        public string CreateName { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }

    }
}
