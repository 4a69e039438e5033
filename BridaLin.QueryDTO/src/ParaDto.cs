/*
 * Generic parameter holder with four string slots and a list of GUIDs; each caller decides what
 * the slots mean.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    public class ParaDto
    {
        public string Para1 { get; set; }

        public string Para2 { get; set; }

        public string Para3 { get; set; }
        public string Para4 { get; set; }

        public List<Guid> Para5 { get; set; }
    }
}
