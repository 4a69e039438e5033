/*
 * Describes one expert validation-code record: applicant, phone, machine fingerprint, and reset
 * and update times. Its DateTime fields are non-nullable and default to DateTime.MinValue.
 */
using System;

namespace BridaLin.QueryDTO
{
    public class ExperterValidateCodeDto
    {
        public string ID { get; set; }
        public string ExperterName { get; set; }
        public string Phone { get; set; }
        public int IsReset { get; set; }
        public DateTime ApplyTime { get; set; }
        public string MachineFingerPrint { get; set; }
        public DateTime ResetTime { get; set; }
        public string Updater { get; set; }
        public DateTime UpdateTime { get; set; }
    }
}
