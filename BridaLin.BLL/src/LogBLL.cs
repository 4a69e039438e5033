/*
 * Business layer for system log entries over an ILogDAL, mapping view objects and models in both
 * directions. Its one rule of its own is on Insert, which caps the message length before the entry
 * is stored.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
	/// <summary>
	/// 系统日志表业务逻辑实现
	/// </summary>
    public class LogBLL : ILogBLL
    {
        private readonly ILogDAL dal;
        public LogBLL(ILogDAL _dal)
        {
            dal = _dal;
        }
        public LogBLL()
        {
            dal = new DAL.LogDAL();
        }

        public bool Insert(LogVM viewModel)
        {
            // The cap is applied to the mapped model, after conversion and before the data-access
            // call.
            LogModel model = ModelToVMHelpers.ToModel<LogVM, LogModel>(viewModel);
            // Message must not be null here, since its Length is read. A 5000-character message is
            // cut to its first 3999 characters; one of 3999 or fewer is left as it is.
            if (model.Message.Length > 3999)
            {
                model.Message = model.Message.Substring(0, 3999);
            }
            return dal.Insert(model);
        }

        public bool Update(LogVM viewModel)
        {
            // Update applies no length cap, so a longer message reaches the data-access object
            // unchanged.
            LogModel model = ModelToVMHelpers.ToModel<LogVM, LogModel>(viewModel);
            return dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public LogVM GetVM(Guid id)
        {
            LogModel model = dal.GetModel(id);
            if (model != null)
                return ModelToVMHelpers.ToModel<LogModel, LogVM>(model);
            return null;
        }

        public IEnumerable<LogVM> PageList(LogVM vm, ref int total)
        {
            IEnumerable<LogModel> list = dal.PageList(vm, ref total);
            List<LogVM> resList = new List<LogVM>();
            // Null from the data-access object becomes an empty list.
            if (list != null)
            {
                foreach (LogModel model in list)
                {
                    resList.Add(ModelToVMHelpers.ToModel<LogModel, LogVM>(model));
                }
            }
            return resList;
        }
        public IEnumerable<LogVM> PageList(LogVM vm)
        {
            return dal.PageList(vm);
        }
    }
}
