/*
 * Login-related operations are split between local data access through an ILoginExDAL and remote
 * calls made with HttpClientHelper. Each remote call reads its endpoint from a system
 * configuration entry looked up by name through a new SystemConfigBLL. Depending on the method, a
 * missing entry falls back to a URL carried in the request, to a fixed default, or to no call at
 * all. Some remote methods catch and log exceptions and return a default, while GetUserByDTO and
 * GetUserRoleByUserId let exceptions reach the caller. Expert password resets and updates can
 * start a background SMS through SendSMS once the DAL reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

using System.Threading.Tasks;
using System.Linq.Expressions;
using BridaLin.Log.Utility;

using BridaLin.Model.Synchronous;


namespace BridaLin.BLL
{
    /// <summary>
    /// 登录扩展
    /// </summary>
    public class LoginExBLL : ILoginExBLL
    {
        /// <summary>
        /// 数据交互对象实例
        /// </summary>
        private readonly ILoginExDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dal">数据交互对象实例</param>
        public LoginExBLL(ILoginExDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public LoginExBLL()
        {
            dal = new LoginExDAL();
        }

        #region  登录及相关

        /// <summary>
        /// 获取登录账号列表
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public List<LoginVM> GetLoginAccountList(UserInfoVM user)
        {
            return dal.GetLoginAccountList(user);
        }

        /// <summary>
        /// 查找匹配的用户
        /// </summary>
        /// <param name="user">用户实体对象参数</param>
        /// <returns>返回User对象</returns>
        public UserInfoVM GetLogin(UserInfoVM user)
        {
            return dal.GetLogin(user);
        }

        /// <summary>
        /// 获取用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public List<UserInfoVM> GetUserInfo(UserInfoVM user)
        {
            return dal.GetUserInfo(user);
        }

        /// <summary>
        /// 是否存在用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool IsHavingUser(UserInfoVM user)
        {
            return dal.IsHavingUser(user);
        }
        #endregion

        #region 用户中心接口

        /// <summary>
        /// 获得指定登录账号
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public UnifiedUserDTO GetUserByDTO(UserManageDto dto)
        {
            // The configured login address takes precedence, and the url in the dto is used only
            // when no such configuration entry exists. There is no exception handling, so HTTP
            // failures reach the caller.
            SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
            SystemConfigVM systemConfig = systemConfigBLL.GetVMByName("登录地址");

            if (systemConfig == null)
            {
                UnifiedUserDTO result = HttpClientHelper.GetUserByDTO(dto.url, dto.unifiedUserDTO);
                return result;
            }
            else
            {
                UnifiedUserDTO result = HttpClientHelper.GetUserByDTO(systemConfig.Parameter, dto.unifiedUserDTO);
                return result;
            }

        }

        /// <summary>
        /// 管理员登录验证
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool GetUserRoleByUserId(string userId)
        {
            SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
            SystemConfigVM systemConfig = systemConfigBLL.GetVMByName("管理员角色登录验证地址");

            // Without the configured verification address, the method answers false and makes no
            // remote call.
            if (systemConfig == null)
            {
                return false;
            }
            else
            {
                bool result = HttpClientHelper.GetInterfaceService<bool, string>(systemConfig.Parameter, userId, 10);

                return result;
            }
        }
        /// <summary>
        /// 根据CA获取用户信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public UnifiedUserDTO GetForCALogin(CompanyCaDto dto)
        {
            UnifiedUserDTO unifiedUserDTO = null;
            try
            {
                // A URL supplied in the dto is used first. Only when it is null or empty is the CA
                // login address read from configuration, and if that entry is also missing, no
                // call is made and null is returned.
                if (string.IsNullOrEmpty(dto.GetURL))
                {
                    SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                    SystemConfigVM systemConfig = systemConfigBLL.GetVMByName("CA登录地址");
                    string url = string.Empty;
                    if (systemConfig != null)
                    {
                        if (systemConfig.Parameter.Contains("getforcadto"))
                        {
                            // The endpoint is rewritten to a sibling path: the text up to and
                            // including the slash before getforcadto is kept, and getforahcalogin
                            // is appended, so .../api/getforcadto becomes .../api/getforahcalogin.
                            // If getforcadto appears without a slash in front of it, IndexOf
                            // returns -1, the kept prefix is empty, and the url becomes just
                            // getforahcalogin.
                            url = systemConfig.Parameter.Substring(0, systemConfig.Parameter.IndexOf("/getforcadto") + 1) + "getforahcalogin";
                        }
                        else
                        {
                            url = systemConfig.Parameter;
                        }

                        unifiedUserDTO = HttpClientHelper.GetForCALogin(url, dto);
                    }
                }
                else
                {
                    unifiedUserDTO = HttpClientHelper.GetForCALogin(dto.GetURL, dto);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, including a NullReferenceException from a
                // config entry whose Parameter is null, so the caller sees null.
                LogHelper.WriteException(ex);
            }
            return unifiedUserDTO;
        }

        /// <summary>
        /// 系统日志记录
        /// </summary>
        /// <param name="systemLog"></param>
        /// <returns></returns>
        public bool RecordUserLoginLog(SystemLogDTO systemLog)
        {
            // result starts as true, so when the HTTP call throws, the exception is logged and the
            // method still reports true.
            bool result = true;
            string url = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                    SystemConfigVM systemConfig = systemConfigBLL.GetVMByName("CA登录地址");

                    if (systemConfig != null)
                    {
                        // The log endpoint is derived from the CA login address in the same way as
                        // in GetForCALogin: the prefix up to the slash is kept and
                        // AddLoginLogRecord is appended. An address without getforcadto leaves url
                        // empty.
                        if (systemConfig.Parameter.Contains("getforcadto"))
                        {
                            url = systemConfig.Parameter.Substring(0, systemConfig.Parameter.IndexOf("/getforcadto") + 1) + "AddLoginLogRecord";
                        }
                    }
                }
                // When the configuration produced no URL, a fixed default endpoint is used, so a
                // log call is attempted unless the configuration lookup itself threw.
                if (string.IsNullOrEmpty(url))
                {
                    url = "http://203.0.113.10:9005/api/AccountMan/AddLoginLogRecord";
                }

                result = HttpClientHelper.GetInterfaceService<bool,SystemLogDTO>(url, systemLog, 10);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }

            return result;
        }


        /// <summary>
        /// 获取供应商信息
        /// </summary>
        /// <param name="caCode"></param>
        /// <returns></returns>
        public CompanyCaDto GetForCADto(string caCode)
        {
            // An empty CompanyCaDto is created up front, so a missing configuration entry or a
            // caught exception returns an empty object rather than null.
            CompanyCaDto companyCaDto = new CompanyCaDto();
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigVM systemConfig = systemConfigBLL.GetVMByName("CA登录地址");

                if (systemConfig != null)
                {
                   companyCaDto = HttpClientHelper.GetForCADto(systemConfig.Parameter, caCode);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return companyCaDto;
        }
        #endregion


        /// <summary>
        /// 录入管理员信息
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool InsertManager(UserInfoVM user)
        {
            return dal.InsertManager(user);
        }

        /// <summary>
        /// 获取监管单位用户登录
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public LoginVM GetSupervisionLoginVM(LoginVM vm)
        {
            return dal.GetSupervisionLoginVM(vm);
        }


        /// <summary>
        /// 根据招标人ID获取此招标人投标人登录信息
        /// </summary>
        /// <param name="user">投标人ID</param>
        /// <returns></returns>
        public BiddingSubInfoModel GetBidderInfoByID(UserInfoVM user)
        {
            // The remote address comes from the user's SceneURL and the company id is sent as the
            // request value. With no user or no URL, the method returns null without making a
            // call.
            if (user == null || string.IsNullOrEmpty(user.SceneURL))
                return null;
            return HttpClientHelper.Get<BiddingSubInfoModel, string>(user.SceneURL, user.CompanyID);
        }

        /// <summary>
        /// 根据用户名密码获取用户信息
        /// </summary>
        /// <param name="dto">用户登录参数</param>
        /// <returns></returns>
        public UnifiedUserDTO GetUserBySSO(UnifiedUserDTO dto)
        {
            // The dto supplies both the target URL and the request payload, and a null dto or an
            // empty SceneURL returns null without a remote call.
            if (dto == null || string.IsNullOrEmpty(dto.SceneURL))
                return null;
            return HttpClientHelper.Get<UnifiedUserDTO, UnifiedUserDTO>(dto.SceneURL, dto);
        }

        /// <summary>
        /// 获取用户登录信息
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public UserInfoVM GetUserInfoByLogin(UserInfoVM user)
        {
            return dal.GetUserInfoByLogin(user);
        }

        /// <summary>
        /// 抽取组长时要给部门经理赋予人的监管权限
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool UpdateDeptManagerSupervisionRole(UserInfoVM vm)
        {
            return dal.UpdateDeptManagerSupervisionRole(vm);
        }

        /// <summary>
        /// 插入专家的验证码信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertExpertSmsValidateCodeInfo(ExperterValidateDto dto)
        {
            return dal.InsertExpertSmsValidateCodeInfo(dto);
        }

        /// <summary>
        /// 获取专家的登录验证码信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ExperterValidateDto GetSmsValidateCodeInfo(ExperterValidateDto dto)
        {
            return dal.GetSmsValidateCodeInfo(dto);
        }

        /// <summary>
        /// 获取专家登录验证码信息列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ExperterValidateCodeListDto GetExpertValidateInfo(ExperterValidateDto dto)
        {
            return dal.GetExpertValidateInfo(dto);
        }

        /// <summary>
        /// 重置专家密码
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool ResetExpertValidateCode(ExperterValidateDto dto)
        {
            bool flag = dal.ResetExpertValidateCode(dto);
            // The SMS is sent only when the DAL reports that the reset succeeded. SendSMS returns
            // at once, so flag does not show whether the message went out.
            if (flag)
            {
                //发送短信
                SendSMS(dto);
            }
            return flag;
        }

        /// <summary>
        /// 更新用户验证信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool UpdateValidateCode(ExperterValidateDto dto)
        {
            bool flag = dal.UpdateValidateCode(dto);
            if (flag)
            {
                // The SMS fires only when the trimmed new password equals the same default literal
                // that the SMS text quotes. Password must be non-null here, because Trim is called
                // after the update has already been written.
                if (dto.Password.Trim() == "123456")
                {
                    //发送短信
                    SendSMS(dto);
                }
            }
            return flag;
        }


        /// <summary>
        /// 发送短信信息
        /// </summary>
        /// <param name="dto"></param>
        public void SendSMS(ExperterValidateDto dto)
        {
            // The work runs on a TaskFactory task that is neither awaited nor stored. The caller
            // therefore returns before the expert lookup and the send finish, and the caller never
            // observes exceptions thrown inside the task.
            TaskFactory taskFactory = new TaskFactory();
            taskFactory.StartNew(() =>
            {
                IExperterBLL experterBLL = new ExperterBLL();
                List<ExperterVM> lstData = experterBLL.GetExperterListByPhone(dto.Phone);
                // ExperterName is written onto the caller's dto from the background task, so the
                // caller may see it change after SendSMS returns. If no expert matches the phone,
                // the name stays empty and the message begins without a name.
                dto.ExperterName = string.Empty;
                if (lstData != null && lstData.Count > 0)
                {
                    dto.ExperterName = lstData.FirstOrDefault().Name;
                }
                NoteConfigVO vo = new NoteConfigVO();
                vo.CompanyCode = (string.Empty).ToString();
                vo.Content = string.Format("{0}专家您好，您的登录密码已重置为初始密码：123456，客服电话：000-00000000。", dto.ExperterName);
                vo.Mobiles = dto.Phone;
                vo.SendUserId = (string.Empty).ToString();
                vo.ModelType = "000000";//手机短信发送
                // The request is serialized to JSON only so it can be logged before the send.
                string strSerializeObject = JsonConvert.SerializeObject(vo);
                LogHelper.WriteInfo(strSerializeObject);
                ICommonPhoneMsgBLL commonPhoneMsgBLL = new CommonPhoneMsgBLL();
                bool commonFlag = commonPhoneMsgBLL.SendSms(vo);
            });
        }
    }
}
