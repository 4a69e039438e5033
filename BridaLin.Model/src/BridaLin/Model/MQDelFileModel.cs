/*
 * Carries an ID, project id, file path, and start and end times, with no behaviour.
 */
using System;

namespace BridaLin.Model
{
    public class MQDelFileModel
    {
        public string ID { get; set; }
        public string TendProjectId { get; set; }

        public string AttPath { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
