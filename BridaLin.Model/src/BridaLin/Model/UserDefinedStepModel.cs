/*
 * A named step owned by an enterprise, with a nullable NoEvalModeType and audit fields; the mode
 * type is null when it is not set.
 */
using System;

namespace BridaLin.Model
{
    public class UserDefinedStepModel
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public Nullable<int> NoEvalModeType { get; set; }
        public string EnterpriseID { get; set; }
        public string Creator { get; set; }
        public Nullable<DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<DateTime> UpdateTime { get; set; }
    }
}
