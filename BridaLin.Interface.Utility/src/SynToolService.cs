/*
 * Offers tool operations over project data: listing projects through an API-mode proxy, and
 * copying one project from the remote side into the local store. SynProject reads the model
 * remotely and saves it through a default-mode proxy. Only after a successful save does it call
 * UpdateSynProject remotely. On failure it returns false and leaves a message in ErrorMessage.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.Proxy.Utility;
using BridaLin.Model;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// 工具集服务
    /// </summary>
    public class SynToolService
    {
        private static readonly SynToolService _Instance = new SynToolService();

        public static SynToolService Instace
        {
            get
            {
                return _Instance;
            }
        }
        /// <summary>
        /// Written only on the two failure paths of SynProject and never cleared, so it is
        /// meaningful only right after a false return.
        /// </summary>
        public string ErrorMessage;

        public event SynState SynStateEvent;

        private void SetSynState(string state)
        {
            // Raises SynStateEvent only when at least one handler is attached, passing the state
            // text to each handler.
            if (SynStateEvent != null)
                SynStateEvent(state);
        }


        public delegate void SynState(string State);

        #region 虚拟加载项目列表
        /// <summary>
        /// 获取项目列表
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ProjectVM> GetProjectList(ProjectVM vm)
        {
            IProjectMangeBLL bll = ContractMrg.CreateProxy<IProjectMangeBLL>(EnumConnectMode.API);
            return bll.GetProjectList(vm);
        }
        #endregion
        #region 同步项目数据

        /// <summary>
        /// 同步项目数据
        /// </summary>
        /// <param name="projectid"></param>
        /// <returns></returns>
        public bool SynProject(string projectid)
        {
            ISynToolServiceBLL remoteBLL = ContractMrg.CreateProxy<ISynToolServiceBLL>(EnumConnectMode.API);
            SynProjectModel model = remoteBLL.GetSynProjectModel(projectid);
            if (model != null)
            {
                ISynToolServiceBLL localBLL = ContractMrg.CreateProxy<ISynToolServiceBLL>();
                bool result = localBLL.SaveSynProjectModel(model);
                if (result == false)
                {
                    this.ErrorMessage = "保存至本地数据库有误!";
                    return false;
                }
                else
                {
                    //更新远程项目信息
                    remoteBLL.UpdateSynProject(projectid);
                    // The return value of UpdateSynProject is not checked, so true means only that
                    // the model was fetched and saved locally.
                    return true;
                }
            }
            else
            {
                this.ErrorMessage = "未能获取云数据!";
                return false;
            }

        }
        #endregion
    }
}
