/*
 * Business-layer wrapper for message pushes that hands each call to an IMessagePushDAL, injected
 * or created as MessagePushDAL by default. Insert and Update convert the view model to a
 * MessagePushModel with ToModel, and GetVM converts the stored model back. Delete and MultiDelete
 * pass their ids through unchanged.
 */
using System;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;
namespace BridaLin.BLL
{
    public class MessagePushBLL : BridaLin.IBLL.IMessagePushBLL
    {
        private readonly IMessagePushDAL dal;
        public MessagePushBLL(IMessagePushDAL _dal)
        {
            this.dal = _dal;
        }
        public MessagePushBLL()
        {
            this.dal = new MessagePushDAL();
        }
        public bool Insert(MessagePushVM viewModel)
        {
            BridaLin.Model.MessagePushModel model = viewModel.ToModel<BridaLin.ViewModel.MessagePushVM, BridaLin.Model.MessagePushModel>();
            return dal.Insert(model);
        }

        public bool Update(MessagePushVM viewModel)
        {
            BridaLin.Model.MessagePushModel model = viewModel.ToModel<BridaLin.ViewModel.MessagePushVM, BridaLin.Model.MessagePushModel>();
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
        public MessagePushVM GetVM(Guid id)
        {
            BridaLin.Model.MessagePushModel model = dal.GetModel(id);
            // If the DAL finds no row for the id, this returns null instead of converting.
            if (model != null)
                return model.ToModel<BridaLin.Model.MessagePushModel, BridaLin.ViewModel.MessagePushVM>();
            return null;
        }

    }
}
