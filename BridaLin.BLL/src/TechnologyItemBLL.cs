/*
 * Business layer for technology items that forwards work to an ITechnologyItemDAL. Single writes,
 * batch writes and reads all convert between TechnologyItemVM and TechnologyItemModel with
 * ModelToVMHelpers.ToModel. Writes convert before the DAL call and reads convert after it. Deletes
 * pass ids through unchanged.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.DAL;
using BridaLin.ViewModel;
using System;

namespace BridaLin.BLL
{
   public class TechnologyItemBLL : ITechnologyItemBLL
   {
        /// <summary>
        /// Assigned once in a constructor and used by every method.
        /// </summary>
        private readonly ITechnologyItemDAL dal;

        /// <summary>
        /// Accepts any ITechnologyItemDAL, so data access can be swapped.
        /// </summary>
        public TechnologyItemBLL(ITechnologyItemDAL _dal)
        {
            this.dal = _dal;
        }

        /// <summary>
        /// Without an argument, a concrete TechnologyItemDAL is created here.
        /// </summary>
        public TechnologyItemBLL()
        {
            this.dal = new TechnologyItemDAL();
        }

        public bool Insert(TechnologyItemVM viewModel)
        {
            var model = ModelToVMHelpers.ToModel<TechnologyItemVM, TechnologyItemModel>(viewModel);
            return dal.Insert(model);
        }

        /// <summary>
        /// Converts each item in list order, then sends the whole batch in one DAL call. An empty
        /// list still reaches the DAL, and a null list throws in the foreach.
        /// </summary>
        public bool BatchInsert(List<TechnologyItemVM> list)
        {
            var lst = new List<TechnologyItemModel>();
            foreach (var item in list)
            {
                var model = ModelToVMHelpers.ToModel<TechnologyItemVM,TechnologyItemModel>(item);
                lst.Add(model);
            }
            return dal.BatchInsert(lst);
        }

        public bool Update(TechnologyItemVM viewModel)
        {
            var model = ModelToVMHelpers.ToModel<TechnologyItemVM, TechnologyItemModel>(viewModel);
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

        public TechnologyItemVM GetVM(Guid id)
        {
            var model = dal.GetModel(id);
            // A missing record returns null instead of a mapped view model.
            if (model == null) return null;
            else
                return ModelToVMHelpers.ToModel<TechnologyItemModel, TechnologyItemVM>(model);
        }



        /// <summary>
        /// The DAL sets total by reference; a null result is turned into an empty list.
        /// </summary>
        public IEnumerable<TechnologyItemVM> PageList(TechnologyItemVM vm, ref int total)
        {
            var result = new List<TechnologyItemVM>();
            var listResult = dal.PageList(vm, ref total);
            if (listResult != null)
            {
                foreach (var m in listResult)
                {
                    result.Add(ModelToVMHelpers.ToModel<TechnologyItemModel,TechnologyItemVM>(m));
                }
            }
            return result;
        }

        public IEnumerable<TechnologyItemVM> PageList(TechnologyItemVM vm)
        {
            // Returns the DAL's sequence directly, with no conversion.
            return dal.PageList(vm);
        }
   }
}
