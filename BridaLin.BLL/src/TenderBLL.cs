/*
 * Business layer for tender records that wraps an ITenderDAL. Writes map a TenderVM to a
 * TenderModel with ModelToVMHelpers.ToModel before the DAL call, and reads map the returned models
 * back. Deletes forward their ids unchanged.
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
   public class TenderBLL : ITenderBLL
   {
        /// <summary>
        /// The only field, fixed at construction and shared by all methods.
        /// </summary>
        private readonly ITenderDAL dal;

        /// <summary>
        /// Takes any ITenderDAL, so data access can be replaced.
        /// </summary>
        public TenderBLL(ITenderDAL _dal)
        {
            this.dal = _dal;
        }

        /// <summary>
        /// Without an argument, a concrete TenderDAL is created.
        /// </summary>
        public TenderBLL()
        {
            this.dal = new TenderDAL();
        }

        public bool Insert(TenderVM viewModel)
        {
            var model = ModelToVMHelpers.ToModel<TenderVM,TenderModel>(viewModel);
            return dal.Insert(model);
        }


        public bool Update(TenderVM viewModel)
        {
            var model = ModelToVMHelpers.ToModel<TenderVM, TenderModel>(viewModel);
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

        public TenderVM GetVM(Guid id)
        {
            var model = dal.GetModel(id);
            // Missing records come back as null instead of a mapped view model.
            if (model == null) return null;
            else
                return ModelToVMHelpers.ToModel<TenderModel, TenderVM>(model);
        }



        /// <summary>
        /// total is filled by the DAL through the reference; a null DAL list yields an empty list.
        /// </summary>
        public IEnumerable<TenderVM> PageList(TenderVM vm, ref int total)
        {
            var result = new List<TenderVM>();
            var listResult = dal.PageList(vm, ref total);
            if (listResult != null)
            {
                foreach (var m in listResult)
                {
                    result.Add(ModelToVMHelpers.ToModel<TenderModel,TenderVM>(m));
                }
            }
            return result;
        }

        public IEnumerable<TenderVM> PageList(TenderVM vm)
        {
            // Returns the DAL result as is, with no mapping.
            return dal.PageList(vm);
        }
   }
}
