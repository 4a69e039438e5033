using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BridaLin.Model;
using BridaLin.DAL;

namespace BridaLin.BLL
{
    /// <summary>
    /// 专家信息操作
    /// </summary>
    public class ExpertAuthBLL
    {
        /// <summary>
        /// 实例化专家信息操作
        /// </summary>
        DAL.ExpertAuthDAL dal = new ExpertAuthDAL();


        /// <summary>
        /// Each instance creates its own data-access object; no other data layer can be supplied.
        /// </summary>
        public ExperterModel GetExpertByID(String id)
        {
        // Looks up one expert by id and returns what the data layer returns.
        return    dal.GetExpertById(id);
        }
        /// <summary>
        /// 查询专家基本信息
        /// </summary>
        /// <param name="model">专家model</param>
        /// <returns>专家信息</returns>
        public List<ExperterModel> GetExperterInfo(ExperterModel model)
        {
            return dal.GetExperterInfo(model);
        }

        /// <summary>
        /// 新增专家基本信息
        /// </summary>
        /// <param name="model">专家model</param>
        /// <returns>是否执行成功</returns>
        public bool InsertExpertAccount(ExperterModel model)
        {
            // Writes only the expert record; the login account is added separately through
            // InsertLoginAccount.
            return dal.InsertExpertAccount(model);
        }

        /// <summary>
        /// 新增登入账户信息
        /// </summary>
        /// <param name="model">登入账户model</param>
        /// <returns>是否执行成功</returns>
        public bool InsertLoginAccount(LoginModel model)
        {
            return dal.InsertLoginAccount(model);
        }

        /// <summary>
        /// 更新专家基本信息
        /// </summary>
        /// <param name="model">专家model</param>
        /// <returns>是否执行成功</returns>
        public bool UpdateExpertAccount(ExperterModel model)
        {
            return dal.UpdateExpertAccount(model);
        }
    }
}
