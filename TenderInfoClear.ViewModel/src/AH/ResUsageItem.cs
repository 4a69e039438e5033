/*
 * Serializable pair of a resource ID string and a decimal usage amount; both properties only read
 * and write their backing fields.
 */
using System;

namespace TenderInfoClear.ViewModel.AH
{
    [Serializable]
    public class ResUsageItem
    {

        string _resourceid;
        decimal _usage;

        public string ResourceID
        {
            get { return _resourceid; }
            set { _resourceid = value; }
        }

        [Custom("含量", "NeedCheck")]
        public decimal Usage
        {
            get { return _usage; }
            set { _usage = value; }
        }

    }
}
