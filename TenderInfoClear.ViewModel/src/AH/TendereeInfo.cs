/*
 * Serializable holder of eight strings describing a tender's tenderee, its proxy, the build unit,
 * the budget preparer and reviewer, and the budget date. Each property reads and writes its own
 * field with no checks, so any value, null included, is kept exactly as given.
 */
using System;

namespace TenderInfoClear.ViewModel.AH
{
    [Serializable]
    public class TendereeInfo
    {
        string _tenderee;

        /// <summary>
        /// Each Db field is a separate string set and read on its own; nothing here ties it to its
        /// party's value.
        /// </summary>
        string _tendereeDb;

        string _tendereeproxy;

        string _tendereeProxyDb;

        string _buildunit;

        string _budgeteer;

        string _budgeteerReview;

        /// <summary>
        /// Kept as a string, so no date format or validity is enforced.
        /// </summary>
        string _budgetDate;

        public string Tenderee
        {
            get { return _tenderee; }
            set { _tenderee = value; }
        }

        public string TendereeDb
        {
            get { return _tendereeDb; }
            set { _tendereeDb = value; }
        }

        public string TendereeProxy
        {
            get { return _tendereeproxy; }
            set { _tendereeproxy = value; }
        }

        public string TendereeProxyDb
        {
            get { return _tendereeProxyDb; }
            set { _tendereeProxyDb = value; }
        }

        public string BuildUnit
        {
            get { return _buildunit; }
            set { _buildunit = value; }
        }

        public string Budgeteer
        {
            get { return _budgeteer; }
            set { _budgeteer = value; }
        }

        public string BudgeteerReview
        {
            get { return _budgeteerReview; }
            set { _budgeteerReview = value; }
        }

        public string BudgetDate
        {
            get { return _budgetDate; }
            set { _budgetDate = value; }
        }

    }
}
