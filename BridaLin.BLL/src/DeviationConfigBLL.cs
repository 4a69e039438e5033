/*
 * Converts deviation-setting view models to stored models and back around calls to
 * IDeviationConfigDAL, adding no checks of its own. A constructor sets the readonly data layer
 * once, and each method forwards through it, returning its result directly or after conversion.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// Business wrapper for deviation settings over IDeviationConfigDAL.
    /// </summary>
    public class DeviationConfigBLL : IDeviationConfigBLL
    {
        /// <summary>
        /// The injecting constructor stores whatever it is given, so a null here surfaces only when
        /// a method first calls through it.
        /// </summary>
        private readonly IDeviationConfigDAL dal;
        public DeviationConfigBLL(IDeviationConfigDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Parameterless constructor always binds DeviationConfigDAL.
        /// </summary>
        public DeviationConfigBLL()
        {
            this.dal = new DeviationConfigDAL();
        }

        public bool Insert(DeviationConfigVM viewModel)
        {
            DeviationConfigModel model =viewModel.ToModel<DeviationConfigVM,DeviationConfigModel>();
            // The boolean is the data layer's own success flag, passed back unchanged.
            return this.dal.Insert(model);
        }

        public bool Update(DeviationConfigVM viewModel)
        {
             DeviationConfigModel model =viewModel.ToModel<DeviationConfigVM,DeviationConfigModel>();
             return this.dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);            
        }

        public bool MultiDelete(string[] ids)
        {
            // Ids arrive as strings rather than Guids, so any parsing or format check is left to
            // the data layer.
            return this.dal.MultiDelete(ids);
        }

        public DeviationConfigVM GetVM(Guid id)
        {
            DeviationConfigModel model = this.dal.GetModel(id);
            // A missing record gives null to the caller instead of a converted view model.
            if (model != null)
                return model.ToModel<DeviationConfigModel, DeviationConfigVM>();
            else
                return null;
        }

        /// <summary>
        /// A null sequence from the data layer becomes an empty list; total comes from the data
        /// layer.
        /// </summary>
        public IEnumerable<DeviationConfigVM> PageList(DeviationConfigVM vm, ref int total)
        {
            IEnumerable<DeviationConfigModel> models = this.dal.PageList(vm,ref total);
            List<DeviationConfigVM> vms = new List<DeviationConfigVM>();
            if (models != null)
            {
                foreach (DeviationConfigModel model in models)
                {
                    // Items are converted one at a time, keeping the order the data layer
                    // produced.
                    vms.Add(model.ToModel<DeviationConfigModel, DeviationConfigVM>());
                }
            }
            return vms;
        }

        /// <summary>
        /// Passes the data layer's result through unchanged, null included.
        /// </summary>
        public IEnumerable<DeviationConfigVM> PageList(BridaLin.ViewModel.DeviationConfigVM vm)
        {
            return this.dal.PageList(vm);
        }
    }
    
}
