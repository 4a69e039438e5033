/*
 * Business-layer wrapper for message relations that hands each call to an IMessagerelationDAL,
 * injected or created as MessagerelationDAL by default. Insert and Update turn the view model into
 * a MessagerelationModel with ToModel. GetVM maps a found model back to a view model. Delete and
 * MultiDelete forward their ids unchanged.
 */
using System;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;

namespace BridaLin.BLL
{
    public class MessagerelationBLL : BridaLin.IBLL.IMessagerelationBLL
    {
        private readonly IMessagerelationDAL dal;
        public MessagerelationBLL(IMessagerelationDAL _dal)
        {
            this.dal = _dal;
        }
        public MessagerelationBLL()
        {
            this.dal = new MessagerelationDAL();
        }
        public bool Insert(MessagerelationVM viewModel)
        {
            BridaLin.Model.MessagerelationModel model = viewModel.ToModel<BridaLin.ViewModel.MessagerelationVM, BridaLin.Model.MessagerelationModel>();
            return dal.Insert(model);
        }

        public bool Update(MessagerelationVM viewModel)
        {
            BridaLin.Model.MessagerelationModel model = viewModel.ToModel<BridaLin.ViewModel.MessagerelationVM, BridaLin.Model.MessagerelationModel>();
            return dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }
        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public MessagerelationVM GetVM(Guid id)
        {
            BridaLin.Model.MessagerelationModel model = dal.GetModel(id);
            // A null from the DAL means the id was not found, and this returns null rather than an
            // empty view model.
            if (model != null)
                return model.ToModel<BridaLin.Model.MessagerelationModel, BridaLin.ViewModel.MessagerelationVM>();
            return null;
        }

    }
}
