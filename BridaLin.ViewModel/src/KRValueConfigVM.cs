/*
 * Holds K and R value settings for one step: configured and chosen values, selection flags,
 * auto-extraction switches, a downward rate and an extraction count.
 */
using System;

namespace BridaLin.ViewModel
{
    public class KRValueConfigVM
    {  
        public string StepID { get; set; }


        public string KValue { get; set; }
        public string RValue { get; set; }

        public string ConfigK { get; set; }
        public string ConfigR { get; set; }

        /// <summary>
        /// ChoseKValue and ChoseRValue are public fields, not properties, and are initialized at
        /// construction; tools that reflect only over properties will not see them.
        /// </summary>
        public string ChoseKValue = "";

        public string ChoseRValue = "";

        public bool sspj_k_select { get; set; }

        public bool jqpj_k_select { get; set; }

        public bool jqpj_r_select { get; set; }


        public Nullable<bool> IsKValueAutoExtract { get; set; }
        public Nullable<bool> IsRValueAutoExtract { get; set; }

        public Nullable<decimal> DownwardRate { get; set; }
        
        public Nullable<int> ExtractRandomNum { get; set; }
    }
}
