/*
 * Holds one serializable step item: its own id, the step id it sits under, a second item id in
 * PStepItemID, a nullable level and score, a sort number, a remark and audit fields. Every
 * property simply reads or writes its private backing field, so no rule linking StepID, StepItemID
 * and PStepItemID is enforced here.
 */
using System;

namespace BridaLin.Model
{
       /// <summary>
       /// With Serializable, the binary formatter writes these private fields by name, so renaming
       /// one breaks reading data that was serialized before the rename.
       /// </summary>
       [Serializable]
        public class T_StepItem
   {
        private string _stepid;
        private string _stepitemid;
        /// <summary>
        /// ItemLevel and ItemScore are nullable, so an unset level or score is null rather than 0;
        /// ItemScore is a whole number, so a fractional score cannot be stored.
        /// </summary>
        private Nullable<int>   _itemlevel;
        private string  _pstepitemid;
        private string _itemname;
        private Nullable<int> _itemscore;
        private int _sortnumber;
        private string _remark;
        private string _createuser;
        /// <summary>
        /// CreateTime defaults to DateTime.MinValue when it is never set, while UpdateTime stays
        /// null.
        /// </summary>
        private System.DateTime _createtime;
        private string _updateuser;
        private Nullable<System.DateTime> _updatetime;

        public string StepID
        {
            get { return _stepid; }
            set
            {
                _stepid = value;
            }
        }

        public string StepItemID
        {
            get { return _stepitemid; }
            set
            {
                _stepitemid = value;
            }
        }

        public Nullable<int> ItemLevel
        {
            get { return _itemlevel; }
            set
            {
                _itemlevel = value;
            }
        }

        public string PStepItemID
        {
            get { return _pstepitemid; }
            set
            {
                _pstepitemid = value;
            }
        }

        public string ItemName
        {
            get { return _itemname; }
            set
            {
                _itemname = value;
            }
        }

        public Nullable<int> ItemScore
        {
            get { return _itemscore; }
            set
            {
                _itemscore = value;
            }
        }

        public int SortNumber
        {
            get { return _sortnumber; }
            set
            {
                _sortnumber = value;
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


        
    }
}
