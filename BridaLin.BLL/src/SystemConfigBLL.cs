/*
 * Business layer for system configuration entries, built on one ISystemConfigDAL field. Insert and
 * Update map a SystemConfigVM to a SystemConfigModel before calling the DAL. Lookups by id and by
 * name map the returned model back to a view model, or give null when nothing is found. The paged
 * list maps each row it receives. The key lookups and the unpaged list hand back the DAL's results
 * as they are.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.DAL;
using BridaLin.ViewModel;
using System;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
   public class SystemConfigBLL : ISystemConfigBLL
   {
        /// <summary>
        /// The only state in the class, fixed at construction and shared by all methods.
        /// </summary>
        private readonly ISystemConfigDAL dal;

        /// <summary>
        /// Lets a caller pass its own ISystemConfigDAL in place of the default SystemConfigDAL.
        /// </summary>
        public SystemConfigBLL(ISystemConfigDAL _dal)
        {
            this.dal = _dal;
        }

        public SystemConfigBLL()
        {
            this.dal = new SystemConfigDAL();
        }

        public bool Insert(SystemConfigVM viewModel)
        {
            var model = ModelToVMHelpers.ToModel<SystemConfigVM,SystemConfigModel>(viewModel);
            return dal.Insert(model);
        }


        public bool Update(SystemConfigVM viewModel)
        {
            var model = ModelToVMHelpers.ToModel<SystemConfigVM, SystemConfigModel>(viewModel);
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

        public SystemConfigVM GetVM(Guid id)
        {
            var model = dal.GetModel(id);
            if (model == null) return null;
            else
                return ModelToVMHelpers.ToModel<SystemConfigModel, SystemConfigVM>(model);
        }

        /// <summary>
        /// Matches on the name string instead of the Guid, and treats a null DAL result the same
        /// way GetVM does.
        /// </summary>
        public SystemConfigVM GetVMByName(string name)
        {
            var model = dal.GetVMByName(name);
            if (model == null) return null;
            else
                return ModelToVMHelpers.ToModel<SystemConfigModel, SystemConfigVM>(model);
        }


        /// <summary>
        /// total travels by reference through to the DAL; a null list from the DAL still ends as an
        /// empty list for the caller.
        /// </summary>
        public IEnumerable<SystemConfigVM> PageList(SystemConfigVM vm, ref int total)
        {
            var result = new List<SystemConfigVM>();
            var listResult = dal.PageList(vm, ref total);
            if (listResult != null)
            {
                foreach (var m in listResult)
                {
                    result.Add(ModelToVMHelpers.ToModel<SystemConfigModel,SystemConfigVM>(m));
                }
            }
            return result;
        }

        public IEnumerable<SystemConfigVM> PageList(SystemConfigVM vm)
        {
            // No model-to-view-model conversion happens on this path.
            return dal.PageList(vm);
        }


        /// <summary>
        /// 获取系统默认密钥
        /// </summary>
        public SystemConfigVM GetSystemEncryptKey(SystemConfigDto dto)
        {
            // The query DTO goes straight to the DAL, and its view model is returned without
            // mapping.
            return dal.GetSystemEncryptKey(dto);
        }

        /// <summary>
        /// 获取系统默认密钥
        /// </summary>
        public List<SystemConfigVM> GetSystemEncryptKeyList(SystemConfigDto dto)
        {
            // List form of the same lookup, also passed through from the DAL untouched.
            return dal.GetSystemEncryptKeyList(dto);
        }
    }
}
