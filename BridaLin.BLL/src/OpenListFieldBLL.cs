/*
 * Business-layer wrapper for open list fields backed by an IOpenListFieldDAL, injected or created
 * as OpenListFieldDAL by default. Insert returns the string produced by the DAL rather than a
 * flag. BatchInsert converts every view model before one DAL call. GetVM adds two display values
 * after the usual model-to-view-model conversion: a FieldType description and a bidder flag.
 */
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;

namespace BridaLin.BLL
{

    public class OpenListFieldBLL : BridaLin.IBLL.IOpenListFieldBLL
    {
        private readonly IOpenListFieldDAL dal;
        public OpenListFieldBLL(IOpenListFieldDAL _dal)
        {
            this.dal = _dal;
        }
        public OpenListFieldBLL()
        {
            this.dal = new OpenListFieldDAL();
        }
        public string Insert(OpenListFieldVM viewModel)
        {
            BridaLin.Model.OpenListFieldModel model = viewModel.ToModel<BridaLin.ViewModel.OpenListFieldVM, BridaLin.Model.OpenListFieldModel>();
            // The returned string is whatever the DAL's Insert gives back; nothing here inspects
            // it.
            return dal.Insert(model);
        }

        public bool BatchInsert(List<OpenListFieldVM> list)
        {
            List<OpenListFieldModel> models = new List<OpenListFieldModel>();
            // A null list throws in the foreach before the DAL is called. An empty list sends an
            // empty model list to the DAL.
            foreach (var x in list)
            {
                OpenListFieldModel model = x.ToModel<BridaLin.ViewModel.OpenListFieldVM, BridaLin.Model.OpenListFieldModel>();
                models.Add(model);
            }

            return dal.BatchInsert(models);
        }

        public bool Update(OpenListFieldVM viewModel)
        {
            BridaLin.Model.OpenListFieldModel model = viewModel.ToModel<BridaLin.ViewModel.OpenListFieldVM, BridaLin.Model.OpenListFieldModel>();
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
        public OpenListFieldVM GetVM(Guid id)
        {
            OpenListFieldVM vm = null;
            OpenListFieldModel model = dal.GetModel(id);
            if (model != null)
                vm = model.ToModel<BridaLin.Model.OpenListFieldModel, BridaLin.ViewModel.OpenListFieldVM>();

            if (vm != null)
            {
                // FieldType is optional. When it is null, FieldTypeName stays as mapped.
                int? bidFieldType = vm.FieldType;
                if (bidFieldType != null)
                {
                    // Enum.Parse on the integer's text accepts any number, even one with no named
                    // FieldType member. So a value of 7 still parses to 7, and that integer is
                    // what GetDescriptionByValue receives.
                    Object bidFieldTypeObj = Enum.Parse(typeof(BridaLin.Model.FieldType), bidFieldType.Value.ToString());
                    if (bidFieldTypeObj != null)
                    {
                        vm.FieldTypeName = Model.BindComboxEnumType<Model.FieldType>.GetDescriptionByValue((int)bidFieldTypeObj);
                    }
                }

                if (vm.IsBiderField != null)
                {
                    // Only the value 1 gives "是"; every other non-null value, such as 0 or 2,
                    // gives "否". When IsBiderField is null, IsBidder is left as mapped.
                    vm.IsBidder = vm.IsBiderField == 1 ? "是" : "否";
                }
            }

            return vm;
        }
        public IEnumerable<OpenListFieldVM> PageList(OpenListFieldVM vm, ref int total)
        {
            IEnumerable<OpenListFieldModel> lst = dal.PageList(vm, ref total);
            List<BridaLin.ViewModel.OpenListFieldVM> localList = new List<BridaLin.ViewModel.OpenListFieldVM>();
            if (lst != null)
            {
                foreach (BridaLin.Model.OpenListFieldModel model in lst)
                {
                    localList.Add(model.ToModel<BridaLin.Model.OpenListFieldModel, BridaLin.ViewModel.OpenListFieldVM>());
                }
            }
            return localList;
        }
        public IEnumerable<OpenListFieldVM> PageList(OpenListFieldVM vm)
        {
            return dal.PageList(vm);
        }

    }
}
