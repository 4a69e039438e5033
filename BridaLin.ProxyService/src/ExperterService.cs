/*
 * Implements IExperterBLL for experts as a thin client over the remote /api/experter/ routes.
 * Every method joins the base address to its route and calls HttpClientHelper.Get with the one
 * argument it received. The typed result is returned directly. Most methods use ExperterVM, but
 * GetExperterInfo sends and receives ExperterModel, and the phone-based lookups take the raw phone
 * string.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{

    public class ExperterService : IExperterBLL
    {

        /// <summary>
        /// Fixed when the instance is created, and every request in this class begins with it.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(ExperterVM viewModel)
        {

            string url = _serviceAddr + "/api/experter/insert/";
            bool b = HttpClientHelper.Get<bool, ExperterVM>(url, viewModel);
            return b;
        }

        public bool Update(ExperterVM viewModel)
        {
            string url = _serviceAddr + "/api/experter/update/";
            bool b = HttpClientHelper.Get<bool, ExperterVM>(url, viewModel);
            return b;

        }

        public bool UpdateIsOnline(ExperterVM viewModel)
        {
            // Sends the whole ExperterVM to its own route rather than going through Update.
            string url = _serviceAddr + "/api/experter/UpdateIsOnline/";
            bool b = HttpClientHelper.Get<bool, ExperterVM>(url, viewModel);
            return b;
        }

        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/experter/delete/";
            bool b = HttpClientHelper.Get<bool, Guid>(url, id);
            return b;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/experter/multidelete/";
            bool b = HttpClientHelper.Get<bool, string[]>(url, ids);
            return b;
        }

        public ExperterVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/experter/getvm/";
            ExperterVM models = HttpClientHelper.Get<ExperterVM, Guid>(url, id);
            return models;
        }

        public IEnumerable<ExperterVM> PageList(ExperterVM vm)
        {
            string url = _serviceAddr + "/api/experter/pagelist/";
            IEnumerable<ExperterVM> list = HttpClientHelper.Get<IEnumerable<ExperterVM>, ExperterVM>(url, vm);
            return list;
        }

        public List<ExperterModel> GetExperterInfo(ExperterModel model)
        {
            string url = _serviceAddr + "/api/experter/getexperterinfo/";
            // Returns a List rather than an IEnumerable as PageList does, so callers get an
            // indexable collection straight from the helper.
            List<ExperterModel> list = HttpClientHelper.Get<List<ExperterModel>, ExperterModel>(url, model);
            return list;
        }

        public List<ExperterVM> GetExperterListByPhone(string phone)
        {
            string url = _serviceAddr + "/api/experter/GetExperterListByPhone/";
            List<ExperterVM> list = HttpClientHelper.Get<List<ExperterVM>, string>(url,phone);
            return list;
        }

        public bool CheckExperterRepeat(string phone)
        {
            string url = _serviceAddr + "/api/experter/CheckExperterRepeat/";
            // The phone string is sent without any check here. What the returned bool means is
            // defined by the remote route, not by this class.
            bool b = HttpClientHelper.Get<bool, string>(url, phone);
            return b;
            
        }
    }
}
