/*
 * Holds one expert's signature state and finish time; finishTime stays null until set.
 */
using System;

namespace BridaLin.ViewModel
{
    public class SignatureResultModel
    {
        public string ExperterID { get; set; }

        public string ExporterName { get; set; }

        public int SignatureState { get; set; }

        public DateTime? finishTime { get; set; }

    }
}
