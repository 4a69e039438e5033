using System;

namespace BridaLin.ViewModel
{
    [Serializable]
    public class SortFieldInfo
    {
        public int Rank { get; set; }
        /// <summary>
        /// Stored as a double, so decimal fractions such as 0.1 are not held exactly.
        /// </summary>
        public double Coefficient { get; set; }
    }
}
