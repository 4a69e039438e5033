/*
 * Business layer for verification records: inserts, a single-record select and a record list, each
 * passed with the same model to a VerificationDAL.
 */
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;

namespace BridaLin.BLL
{
    public class VerificationBLL: IVerificationBLL
    {
        private readonly IVerificationDAL dal;
        /// <summary>
        /// Only a parameterless constructor exists, so VerificationDAL is always used.
        /// </summary>
        public VerificationBLL()
        {
            dal = new VerificationDAL();
        }

        public bool Insert(VerificationModel model)
        {
            return dal.Insert(model);
        }

        public VerificationModel Select(VerificationModel model)
        {
            // The model acts as the query key; when nothing matches, the result is whatever the
            // DAL returns.
            return dal.Select(model);
        }

        public List<VerificationModel> SelectRecordList(VerificationModel model)
        {
            return dal.SelectRecordList(model);
        }
    }
}
