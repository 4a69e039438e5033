/*
 * Passes a ReEvalRecordModel straight to the data layer's Insert and returns its success flag; the
 * DAL is supplied by the caller or defaults to ReEvalRecordDAL.
 */
namespace BridaLin.BLL
{
    using IBLL;
    using IDAL;
    using Model;
    using ViewModel;
    using DAL;
    using System;
    public class ReEvalRecordBLL : IReEvalRecordBLL
    {
        private readonly IReEvalRecordDAL dal;
        public ReEvalRecordBLL(IReEvalRecordDAL _dal)
        {
            this.dal = _dal;
        }
        public ReEvalRecordBLL()
        {
            this.dal = new ReEvalRecordDAL();
        }

        public bool Insert(ReEvalRecordModel model)
        {
            return this.dal.Insert(model);
        }
    }
}
