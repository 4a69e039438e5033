/*
 * Describes one serializable review step and the items under it. Each property is a pass-through
 * get/set over a private backing field, with no checks or conversions. StepItems is a public field
 * preset to an empty list of T_StepItem. The nullable fields MeetType, StepDir,
 * ExpertScoreStatisticsType and UpdateTime keep an unset value apart from zero or a default date.
 * ReviewType, IsHaveBond, SummaryScore and SortNumber are plain ints that read 0 when unset.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// With Serializable, the binary formatter writes these private fields by name, so renaming a
    /// backing field changes the serialized form.
    /// </summary>
    [Serializable]
   public class T_ReviewStep
    {
        private string _itemid;
        private string _stepid;
        private int _sortnumber;
        private string _reviewname;
        private int _reviewtype;
        private Nullable<int> _meettype;
        private Nullable<int> _stepdir;
        private Nullable<int> _expertscorestatisticstype;
        private string _pricestatisticsfield;
        private string _remark;
        private int _ishavebond;
        private int _summaryscore;
        private string _createuser;
        /// <summary>
        /// CreateTime is non-nullable and holds DateTime.MinValue until it is assigned, unlike
        /// UpdateTime, which stays null.
        /// </summary>
        private System.DateTime _createtime;
        private string _updateuser;
        private Nullable<System.DateTime> _updatetime;

        public string ItemID
        {
            get { return _itemid; }
            set
            {
                _itemid = value;
            }
        }

        public string StepID
        {
            get { return _stepid; }
            set
            {
                _stepid = value;
            }
        }

        /// <summary>
        /// SortNumber has no uniqueness or range check; the ordering among steps depends entirely
        /// on the values callers set.
        /// </summary>
        public int SortNumber
        {
            get { return _sortnumber; }
            set
            {
                _sortnumber = value;
            }
        }

        public string ReviewName
        {
            get { return _reviewname; }
            set
            {
                _reviewname = value;
            }
        }

        public int ReviewType
        {
            get { return _reviewtype; }
            set
            {
                _reviewtype = value;
            }
        }

        public Nullable<int> MeetType
        {
            get { return _meettype; }
            set
            {
                _meettype = value;
            }
        }

        public Nullable<int> StepDir
        {
            get { return _stepdir; }
            set
            {
                _stepdir = value;
            }
        }

        public Nullable<int> ExpertScoreStatisticsType
        {
            get { return _expertscorestatisticstype; }
            set
            {
                _expertscorestatisticstype = value;
            }
        }

        public string PriceStatisticsField
        {
            get { return _pricestatisticsfield; }
            set
            {
                _pricestatisticsfield = value;
            }
        }

        /// <summary>
        /// IsHaveBond and SummaryScore are ints rather than bools, so any integer value passes
        /// through unchanged.
        /// </summary>
        public int IsHaveBond
        {
            get { return _ishavebond; }
            set
            {
                _ishavebond = value;
            }
        }

        public string Remark
        {
            get { return _remark; }
            set
            {
                _remark = value;
            }
        }

        public int SummaryScore
        {
            get { return _summaryscore; }
            set
            {
                _summaryscore = value;
            }
        }


        public string CreateUser
        {
            get { return _createuser; }
            set
            {
                _createuser = value;
            }
        }

        public System.DateTime CreateTime
        {
            get { return _createtime; }
            set
            {
                _createtime = value;
            }
        }


        public string UpdateUser
        {
            get { return _updateuser; }
            set
            {
                _updateuser = value;
            }
        }

        public Nullable<System.DateTime> UpdateTime
        {
            get { return _updatetime; }
            set
            {
                _updatetime = value;
            }
        }

        /// <summary>
        /// Starts empty rather than null, so items can be added at once; nothing here ties each
        /// item's StepID to this step's StepID, so callers must keep them matching.
        /// </summary>
        public List<T_StepItem> StepItems = new List<T_StepItem>();
    }
}
