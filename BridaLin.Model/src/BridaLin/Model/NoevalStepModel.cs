/*
 * A flat step definition with a name, review team, two image paths, an owning enterprise, audit
 * fields, a sort number and a step type.
 */
using System;

namespace BridaLin.Model
{
    public class NoevalStepModel
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public Nullable<int> ReviewTeam { get; set; }
        public string PreImagePath { get; set; }
        public string OldImagePath { get; set; }
        public string EnterpriseID { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
        /// <summary>
        /// SortNum and StepType are nullable, so ordering or filtering code must decide how null
        /// entries are treated.
        /// </summary>
        public Nullable<int> SortNum { get; set; }
        public Nullable<int> StepType { get; set; }
    }
}
