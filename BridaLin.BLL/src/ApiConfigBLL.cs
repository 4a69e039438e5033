/*
 * Passes API configuration view models straight to one data-access object and returns its results
 * unchanged. The object is either injected or built by the parameterless constructor.
 */
using System.Collections.Generic;

using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;

namespace BridaLin.BLL
{
    public class ApiConfigBLL : IApiConfigBLL
    {
        private readonly IApiConfigDAL dal;

        public ApiConfigBLL(IApiConfigDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// With no data-access object supplied, a concrete ApiConfigDAL is created here.
        /// </summary>
        public ApiConfigBLL()
        {
            dal = new ApiConfigDAL();
        }


        public bool Insert(ApiConfigVM vm)
        {
            return dal.Insert(vm);
        }

        public ApiConfigVM GetSetModel(ApiConfigVM vm)
        {
            return dal.GetSetModel(vm);
        }

        public List<ApiConfigVM> GetSetApiList(ApiConfigVM vm)
        {
            return dal.GetSetApiList(vm);
        }
    }
}
