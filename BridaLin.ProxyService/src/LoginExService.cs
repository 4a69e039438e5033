/*
 * Login, user lookup and validation-code operations are forwarded to routes under the configured
 * base address. Each method builds one URL and passes its single argument to HttpClientHelper.Get,
 * whose first type argument matches the method's return type. Most calls use the two-argument form
 * of Get; UpdateDeptManagerSupervisionRole and RecordUserLoginLog add a third numeric argument. No
 * state is held between calls, so any ordering between them rests with the caller and the remote
 * side.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.Model.Synchronous;

namespace BridaLin.ProxyService
{
    public class LoginExService : ILoginExBLL
    {
        /// <summary>
        /// Read from ServiceConfig.ToolAzureAddr when the instance is built; every route below is
        /// appended to it without adding or removing slashes.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public List<LoginVM> GetLoginAccountList(UserInfoVM user)
        {
            // This route and the one in GetUserInfoByLogin have no trailing slash, while the
            // class's other routes end with one. Each URL is used exactly as concatenated.
            string serviceUrl = _serviceAddr + "/api/loginex/getloginaccountlist" ;
            var result = HttpClientHelper.Get<List<LoginVM>, UserInfoVM>(serviceUrl,user);

            return result;
        }

        public UserInfoVM GetUserInfoByLogin(UserInfoVM user)
        {
            string serviceUrl = _serviceAddr + "/api/loginex/getuserinfobylogin";
            var result = HttpClientHelper.Get<UserInfoVM, UserInfoVM>(serviceUrl, user);

            return result;
        }

        public UserInfoVM GetLogin(UserInfoVM user)
        {
            string serviceUrl = _serviceAddr + "/api/loginex/getlogin/";
            var result = HttpClientHelper.Get<UserInfoVM, UserInfoVM>(serviceUrl, user);

            return result;
        }

        public List<UserInfoVM> GetUserInfo(UserInfoVM user)
        {
            string serviceUrl = _serviceAddr + "/api/loginex/getuserinfo/";
            var result = HttpClientHelper.Get<List<UserInfoVM>, UserInfoVM>(serviceUrl, user);

            return result;
        }

        /// <summary>
        /// Returns only a bool for the supplied user, not the user data itself.
        /// </summary>
        public bool IsHavingUser(UserInfoVM user)
        {
            string serviceUrl = _serviceAddr + "/api/loginex/ishavinguser/";
            var result = HttpClientHelper.Get<bool, UserInfoVM>(serviceUrl, user);

            return result;
        }

       public UnifiedUserDTO GetUserByDTO(UserManageDto dto)
        {
            string serviceUrl = _serviceAddr + "/api/loginex/getuserbydto/";
            var result = HttpClientHelper.Get<UnifiedUserDTO, UserManageDto>(serviceUrl, dto);

            return result;
        }
        public bool InsertManager(UserInfoVM user)
        {
            string serviceUrl = _serviceAddr + "/api/loginex/InsertManager/";
            var result = HttpClientHelper.Get<bool, UserInfoVM>(serviceUrl, user);

            return result;
        }

        /// <summary>
        /// Sends a bare user id string and gets back a bool, not a role object.
        /// </summary>
        public bool GetUserRoleByUserId( string userId)
        {
            string serviceUrl = _serviceAddr + "/api/loginex/GetUserRoleByUserId/";
            var result = HttpClientHelper.Get<bool, string>(serviceUrl, userId);

            return result;
        }

       public LoginVM GetSupervisionLoginVM(LoginVM vm)
       {
           string serviceUrl = _serviceAddr + "/api/loginex/getsupervisionloginvm/";
           var result = HttpClientHelper.Get<LoginVM, LoginVM>(serviceUrl, vm);
           return result;
       }

       /// <summary>
       /// Sends a UserInfoVM but returns a BiddingSubInfoModel, a model type rather than a view
       /// model.
       /// </summary>
       public BiddingSubInfoModel GetBidderInfoByID(UserInfoVM user)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/getbidderinfobyid/";
             var result = HttpClientHelper.Get<BiddingSubInfoModel, UserInfoVM>(serviceUrl, user);
             return result;
         }

         /// <summary>
         /// GetUserBySSO, GetForCALogin and GetUserByDTO all return UnifiedUserDTO, each from a
         /// different input type and route.
         /// </summary>
         public UnifiedUserDTO GetUserBySSO(UnifiedUserDTO dto)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/getuserbysso/";
             var result = HttpClientHelper.Get<UnifiedUserDTO, UnifiedUserDTO>(serviceUrl, dto);
             return result;
         }

         public UnifiedUserDTO GetForCALogin(CompanyCaDto dto)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/getforcalogin/";
             var result = HttpClientHelper.Get<UnifiedUserDTO, CompanyCaDto>(serviceUrl, dto);
             return result;
         }

         /// <summary>
         /// Takes only a CA code string and returns a CompanyCaDto, which is the same type
         /// GetForCALogin accepts.
         /// </summary>
         public CompanyCaDto GetForCADto(string caCode)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/getforcadto/";
             var result = HttpClientHelper.Get<CompanyCaDto, string>(serviceUrl, caCode);
             return result;
         }

         public bool UpdateDeptManagerSupervisionRole(UserInfoVM vm)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/updatedeptmanagersupervisionrole/";
             // Passes an extra third argument of 20 to Get. RecordUserLoginLog is the only other
             // method in the class that passes a third argument.
             return HttpClientHelper.Get<bool, UserInfoVM>(serviceUrl, vm,20);
         }

         public bool RecordUserLoginLog(SystemLogDTO systemLog)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/RecordUserLoginLog/";
             // Passes 10 as Get's third argument, a different value from the 20 in
             // UpdateDeptManagerSupervisionRole.
             return HttpClientHelper.Get<bool, SystemLogDTO>(serviceUrl, systemLog, 10);
         }

         /// <summary>
         /// The methods from here to the end share the ExperterValidateDto type for inserting,
         /// reading, updating, resetting and querying validation code data. Each is a separate
         /// remote call, and nothing is kept between them.
         /// </summary>
         public bool InsertExpertSmsValidateCodeInfo(ExperterValidateDto dto)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/InsertExpertSmsValidateCodeInfo/";
             return HttpClientHelper.Get<bool, ExperterValidateDto>(serviceUrl, dto);
         }

         public ExperterValidateDto GetSmsValidateCodeInfo(ExperterValidateDto dto)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/GetSmsValidateCodeInfo/";
             return HttpClientHelper.Get<ExperterValidateDto, ExperterValidateDto>(serviceUrl, dto);
         }

         public bool UpdateValidateCode(ExperterValidateDto dto)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/UpdateValidateCode/";
             return HttpClientHelper.Get<bool, ExperterValidateDto>(serviceUrl, dto);
         }

         public bool ResetExpertValidateCode(ExperterValidateDto dto)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/ResetExpertValidateCode/";
             return HttpClientHelper.Get<bool, ExperterValidateDto>(serviceUrl, dto);
         }

         /// <summary>
         /// Returns an ExperterValidateCodeListDto rather than the ExperterValidateDto it is sent.
         /// </summary>
         public ExperterValidateCodeListDto GetExpertValidateInfo(ExperterValidateDto dto)
         {
             string serviceUrl = _serviceAddr + "/api/loginex/GetExpertValidateInfo/";
             return HttpClientHelper.Get<ExperterValidateCodeListDto, ExperterValidateDto>(serviceUrl, dto);
         }
    }
}
