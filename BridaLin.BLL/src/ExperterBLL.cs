/*
 * Business layer for the expert pool that maps between expert view objects and database models
 * around an IExperterDAL. Its Update also pushes the edited expert to an external address kept in
 * system configuration. That push runs on a background task started before the database update;
 * the task is not awaited and does not affect the returned result. Phone-based lookups and the
 * duplicate-registration check go straight to the data-access object.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DB.Common.Utility;
using BridaLin.Model.Synchronous;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.BLL
{
	/// <summary>
	/// 专家库业务逻辑实现
	/// </summary>
    public class ExperterBLL : IExperterBLL
    {
        private readonly IExperterDAL dal;
        public ExperterBLL(IExperterDAL _dal)
        {
            dal = _dal;
        }
        public ExperterBLL()
        {
            dal = new DAL.ExperterDAL();
        }

        public bool Insert(ExperterVM viewModel)
        {
            ExperterModel model = ModelToVMHelpers.ToModel<ExperterVM, ExperterModel>(viewModel);

            return dal.Insert(model);
        }

        /// <summary>
        /// The database update below always runs, and its result is returned whether or not the
        /// configuration entry exists or the remote call succeeds.
        /// </summary>
        public bool Update(ExperterVM viewModel)
        {
            ExperterModel model = ModelToVMHelpers.ToModel<ExperterVM, ExperterModel>(viewModel);
            SystemConfigBLL configBLL = new SystemConfigBLL();
            // StartNew queues the work on the thread pool and returns at once, so the HTTP call
            // and dal.Update can run at the same time.
            var t = new TaskFactory().StartNew(() =>
            {
                // When no configuration entry has this name, the push is skipped entirely.
                SystemConfigVM systemModel = configBLL.GetVMByName("新增专家地址");
                if (systemModel != null)
                {
                    // Name is the expert's name with the phone appended; for example, Name "X" and
                    // Phone "123" give "X123". The other fields are copied as they are.
                    ToolExpertDto toolExpertDto = new ToolExpertDto
                    {
                        ID = model.ID,
                        Name = model.Name + model.Phone,
                        Phone = model.Phone,
                        Company = model.Company,
                        Title = model.Title,
                    };
                    // The configuration entry's Parameter is used as the target address, and the
                    // returned value is discarded.
                    HttpClientHelper.GetModel<string, ToolExpertDto>(systemModel.Parameter, toolExpertDto);
                }
            });
            return dal.Update(model);
        }

        public bool UpdateIsOnline(ExperterVM viewModel)
        {
            ExperterModel model = ModelToVMHelpers.ToModel<ExperterVM, ExperterModel>(viewModel);
            return dal.UpdateIsOnline(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public ExperterVM GetVM(Guid id)
        {
            ExperterModel model = dal.GetModel(id);
            if (model != null)
                return ModelToVMHelpers.ToModel<ExperterModel, ExperterVM>(model);
            return null;
        }

        public IEnumerable<ExperterVM> PageList(ExperterVM vm, ref int total)
        {
            IEnumerable<ExperterModel> list = dal.PageList(vm, ref total);
            List<ExperterVM> resList = new List<ExperterVM>();
            if (list != null)
            {
                foreach (ExperterModel model in list)
                {
                    resList.Add(ModelToVMHelpers.ToModel<ExperterModel, ExperterVM>(model));
                }
            }
            return resList;
        }
        public IEnumerable<ExperterVM> PageList(ExperterVM vm)
        {
            return dal.PageList(vm);
        }

        /// <summary>
        /// 获取专家信息
        /// </summary>
        /// <param name="model">数据库实体</param>
        /// <returns></returns>
        public List<ExperterModel> GetExperterInfo(ExperterModel model)
        {
            // Takes and returns database models, not view objects, so no mapping happens here.
            return dal.GetExperterInfo(model);
        }

        /// <summary>
        /// 获取查询专家列表
        /// </summary>
        /// <param name="phone">手机</param>
        /// <returns></returns>
        public List<ExperterVM> GetExperterListByPhone(string phone)
        {
            return dal.GetExperterListByPhone(phone);
        }

        /// <summary>
        /// 检查专家是否已注册
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public bool CheckExperterRepeat(string phone)
        {
            // Delegates entirely; what true means is set by the data-access object.
            return dal.CheckExperterRepeat(phone);
        }
    }
}
